-- The input tests' Lua: InputModule started on a camera of its own, and an input handler that
-- writes down each event it gets.
InputTest = { events = {} }

local function text(v)
	if type(v) == "number" then return string.format("%g", v) end
	if type(v) == "string" or v == nil then return tostring(v) end
	return v.name
end

function OnInputEvent(name, ...)
	local args = table.pack(...)
	local parts = { name }
	for i = 1, args.n do
		-- A touch event's third value is the time it came at.
		if name:find("^OnEasyTouch") and i == 3 then
			parts[#parts + 1] = type(args[i]) == "number" and args[i] > 0 and "t" or "bad time"
		else
			parts[#parts + 1] = text(args[i])
		end
	end
	InputTest.events[#InputTest.events + 1] = table.concat(parts, " ")
end

-- The view is the UI's camera; its viewport, the bottom quarter of the screen, is UI.
function InputTest.Start()
	InputTest.camera = CS.UnityEngine.GameObject("InputCamera")
	InputTest.camera:AddComponent(typeof(CS.UnityEngine.Camera))
	InputTest.view = CS.UnityEngine.GameObject("InputView")
	InputTest.view:AddComponent(typeof(CS.UnityEngine.Camera)).rect = CS.UnityEngine.Rect(0, 0, 1, 0.25)
	CS.InputModule.Init(InputTest.camera, InputTest.view)
end

function InputTest.Stop()
	CS.InputModule.ClearHotKey()
	CS.InputModule.SetForceTouch(false)
	CS.UnityEngine.Object.DestroyImmediate(InputTest.camera)
	CS.UnityEngine.Object.DestroyImmediate(InputTest.view)
	InputTest.events = {}
end

-- The events since the last call, one a line.
function InputTest.Take()
	local taken = table.concat(InputTest.events, "\n")
	InputTest.events = {}
	return taken
end
