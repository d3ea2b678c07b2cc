-- The tests' entry script: LuaModule runs it at start; LuaTests reads back what it leaves.

-- Lua calls C#: static members through CS, a C# exception and bad arguments caught by pcall.
local go = CS.UnityEngine.GameObject("LuaComponentTest")
local component = go:AddComponent(typeof(CS.LuaComponent))
Comp = { updates = 0, component = component }
component:AddFunc("Update", function() Comp.updates = Comp.updates + 1 end)
component:AddFunc("Update", function() Comp.updates = Comp.updates + 10 end)

Start = { client = CS.GameClient._Instance }
Start.fromCoroutine = coroutine.wrap(function() return CS.GameClient._Instance end)()
Start.ok, Start.err = pcall(component.RemoteFunc, component, nil)
Start.badOk, Start.badErr = pcall(component.AddFunc, component, 1, 2)

-- C# calls Lua: what LuaTables.Init binds.
NpcMgr = { name = "npc" }
ClientUtil = { mem = 2 }
function Msg(self, text) self.last = text end
function GetLuaMem(self) return self.mem * 1.5 end
function OnNotify(a, b, c, d) Notified = a + b + c + d return Notified end
function CheckName(self, min, max, name) return #name >= min and #name <= max, name .. ":" .. #name end
function Fail() error("script failed") end
CS.GM.Event.EventManager.AddListener(CS.EventID.InitLuaInterfaceEnd, function() Bound = CS.LuaTables.npcTable ~= nil end)
