-- The scene scripts the game's Lua would hold: what SceneModule calls, recording each call.
Scene = { switches = 0, sliders = 0, released = 0 }

function SwitchScene(root, frames, flag)
	-- The map root outlives the scenes it holds.
	CS.UnityEngine.Object.DontDestroyOnLoad(root)
	Scene.switches = Scene.switches + 1
	Scene.root = root.name
	Scene.loadingDuringSwitch = CS.CppApi.IsLoadScene()
end

function ReleaseAll() Scene.released = Scene.released + 1 return 0 end
function CallDoGC(a, b) end
function ShowOffsetSlider(a, b, c) Scene.sliders = Scene.sliders + 1 end
function GroundMaskCheck(represent)
	Scene.represent = represent
	Scene.mapName = represent.MapName
end
