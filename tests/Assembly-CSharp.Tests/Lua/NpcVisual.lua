-- The Npc visuals driven as the game's scripts drive them: manual skill aiming, the model preview and the core's frames as a try writes them; NpcVisualTests checks what they leave.
local GameObject = CS.UnityEngine.GameObject
local Vector3 = CS.UnityEngine.Vector3

local M = {}

-- A skill button at (100, 100) aiming within 80 pixels; a 100-pixel cancel button at (300, 300).
function M.Caster()
	local button = GameObject("SkillButton")
	button.transform.position = Vector3(100, 100, 0)
	local caster = button:AddComponent(typeof(CS.ManualSkillCaster))
	local cancel = GameObject("CancelButton")
	cancel:AddComponent(typeof(CS.UnityEngine.RectTransform))
	cancel.transform.position = Vector3(300, 300, 0)
	caster.btnCancer = cancel.transform
	caster:SetRadius(80)
	M.marker = GameObject("AimMarker")
	M.casts = {}
	caster:OnLuaCreate({ OnManualCast = function(self, bCast)
		local dir = caster:GetCastingDir()
		local x, y = caster:GetCastingPos()
		table.insert(M.casts, bCast and string.format("cast %d %d,%d", dir, x, y) or "cancel")
	end })
	M.caster = caster
	M.button = button
	M.cancel = cancel
end

-- The skill button is pressed.
function M.Press()
	-- 0: aimed by direction (SkillCasterType.Dir).
	M.caster:OpenManualSkillCaster(M.marker, 0, 0)
end

function M.Casts()
	return table.concat(M.casts, "; ")
end

function M.Release()
	GameObject.Destroy(M.button)
	GameObject.Destroy(M.cancel)
	GameObject.Destroy(M.marker)
end

-- A model preview of template 102 with body 1, and the Lua function its animation events go to.
function M.Model()
	M.model = GameObject("ModelPreview")
	local model = M.model:AddComponent(typeof(CS.UINpcModel))
	model:ShowModel(0, 102, 1)
	M.events = {}
	M.model:AddComponent(typeof(CS.AnimationEventDispatcher)):BindEvent(function(value)
		table.insert(M.events, tostring(value))
	end)
	return model
end

-- 6: facing right (Direction.Right).
function M.TurnModel()
	M.model:GetComponent(typeof(CS.UINpcModel)):SetDir(6)
end

function M.Events()
	return table.concat(M.events, "; ")
end

function M.ReleaseModel()
	M.model:GetComponent(typeof(CS.UINpcModel)):Release()
	GameObject.Destroy(M.model)
end

-- The core's next frame for an NPC, as a try writes it: the block as the NPC last read it, or a new
-- one, with the fields given (a byte buffer as a sequence of bytes).
function M.Frame(nNpcID, fields, new)
	local npc = CS.NpcManager.Instance:GetNpc(nNpcID)
	local data = new and CS.NpcRepresentData() or npc.m_RepData
	for name, value in pairs(fields) do
		data[name] = value
	end
	CS.CppApi.WriteNpcRepresentData(npc.m_RepDataPtr, data)
end

return M
