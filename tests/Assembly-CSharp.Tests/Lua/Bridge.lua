-- LuaTests' bridge checks: overloads by best fit, params with loose values, one delegate per
-- function (so Unsubscribe finds the handler Subscribe got), public members only, a struct's default
-- value from its class called with no arguments.
Bridge = { got = 0 }
Bridge.max = CS.System.Math.Max(3.5, 2)
Bridge.abs = CS.System.Math.Abs(-2.25)
Bridge.zero = CS.UnityEngine.Vector3()
CS.LuaModule.CallLuaFun({ Echo = function(a, b) Bridge.echoed = { a = a, b = b } end }, "Echo", 1, 2)

local function onMessage(sender, e) Bridge.got = Bridge.got + 1 end
local events = CS.EventManager.Instance
events:Subscribe(250001, onMessage)
events:SendMessage(nil, 250001, nil)
events:Unsubscribe(250001, onMessage)
events:SendMessage(nil, 250001, nil)

Bridge.setOk, Bridge.setErr = pcall(function() CS.GameClient._InitFlag = true end)
