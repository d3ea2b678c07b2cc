-- UI interaction: each function builds the UI it needs on its own canvas; what reaches Lua goes to UIT.log.
local UnityEngine = CS.UnityEngine
local UI = CS.UnityEngine.UI

UIT = require 'UITest'({})

-- A w by h Image (or other graphic), centred at (x, y) in its parent; with a component type, that is added too and returned.
function UIT.Node(name, parent, x, y, w, h, componentType, graphicType)
    local go = UnityEngine.GameObject(name)
    go:AddComponent(typeof(graphicType or UI.Image))
    local rt = go.transform
    rt:SetParent(parent.transform, false)
    rt.sizeDelta = UnityEngine.Vector2(w, h)
    rt.anchoredPosition = UnityEngine.Vector2(x, y)
    if componentType then
        return go, go:GetComponent(typeof(componentType)) or go:AddComponent(typeof(componentType))
    end
    return go
end

-- Pointer events: listeners on A (screen 440,360) and B (840,360); a pass-through cover over C (640,160); a button at (640,560).
function UIT.PointerEvents()
    local canvas = UIT.Canvas("PointerEvents")
    local a = UIT.Node("A", canvas, -200, 0, 100, 100)
    local b = UIT.Node("B", canvas, 200, 0, 100, 100)
    local la = CS.UIEventListener.Get(a)
    la:AddParam(7, "seven")
    local function param(go) return tostring(CS.UIEventListener.Get(go):GetParam(1)) end
    la.PointerDown = function(go, data) UIT.Log("down:" .. go.name .. ":" .. param(go)) end
    la.Press = function(go, data) UIT.Log("press:" .. go.name) end
    la.PointerUp = function(go, data) UIT.Log("up:" .. go.name) end
    la.Click = function(go, data) UIT.Log("click:" .. go.name .. ":" .. param(go)) end
    la.BeginDrag = function(go, data) UIT.Log("begindrag:" .. go.name) end
    la.EndDrag = function(go, data) UIT.Log("enddrag:" .. go.name) end
    local lb = CS.UIEventListener.Get(b)
    lb:AddParam("bee")
    lb.PointerEnter = function(go, data) UIT.Log("enter:" .. go.name) end
    lb.Drop = function(go, data) UIT.Log("drop:" .. go.name .. ":" .. tostring(CS.UIEventListener.Get(go):GetParam(0)) .. ":" .. data.pointerDrag.name) end

    local c = UIT.Node("C", canvas, 0, -200, 100, 100)
    CS.UIEventListener.Get(c).Click = function(go, data) UIT.Log("click:" .. go.name) end
    UIT.Node("Cover", canvas, 0, -200, 300, 300, CS.PointerPassEvent)

    local _, button = UIT.Node("Button", canvas, 0, 200, 100, 50, UI.Button)
    CS.UIHelper.RegisterButtonClickEvent(button, function(btn) UIT.Log("button:" .. btn.name) end)
end

-- A long-press loop at screen (640,360), first call after 0.5s, then every 0.1s.
function UIT.LongPress()
    local canvas = UIT.Canvas("LongPress")
    local _, loop = UIT.Node("Hold", canvas, 0, 0, 100, 100, CS.Game.UI.UILongPressLoop)
    loop:SetLongPressLoopTime(0.5, 0.1)
    UIT.loops = 0
    loop:BindLongPressLoop(function() UIT.loops = UIT.loops + 1 end)
end

-- States: toggles in a group with their transitions, a slider with its text, buttons that scale down and up, click effects.
function UIT.States()
    local canvas = UIT.Canvas("States")
    local group = canvas:AddComponent(typeof(UI.ToggleGroup))
    UIT.toggles = {}
    for i, x in ipairs({ -300, -100 }) do
        local go, toggle = UIT.Node("Tab" .. i, canvas, x, 200, 100, 50, UI.Toggle)
        toggle.group = group
        toggle.isOn = i == 1
        local _, label = UIT.Node("Label", go, 0, 0, 100, 50, UI.Text, UI.Text)
        local on = UIT.Node("On", go, 0, 0, 10, 10)
        local off = UIT.Node("Off", go, 0, 0, 10, 10)
        local represent = go:AddComponent(typeof(CS.ToggleRepresent))
        represent.imgOn = on:GetComponent(typeof(UI.Image))
        represent.imgOff = off:GetComponent(typeof(UI.Image))
        UIT.toggles[i] = { toggle = toggle, label = label, on = on, off = off }
    end

    local sliderGo, slider = UIT.Node("Slider", canvas, 0, 0, 300, 20, UI.Slider)
    slider.maxValue = 2
    slider.wholeNumbers = true
    local _, sliderText = UIT.Node("Value", canvas, 0, -50, 100, 20, UI.Text, UI.Text)
    local toText = sliderGo:AddComponent(typeof(CS.SliderToText))
    toText.sliderText = sliderText
    UIT.sliderText = sliderText
    UIT.slider = slider

    local _, scaleDown = UIT.Node("Shrink", canvas, 300, 200, 100, 50, CS.UIAnimScaleDown)
    scaleDown.AnimTime = 0.1
    scaleDown.DownToScale = 0.8
    UIT.shrink = scaleDown.transform
    local _, scaleUp = UIT.Node("Grow", canvas, 300, 100, 100, 50, CS.UIAnimScaleUp)
    scaleUp.AnimTime = 0.1
    scaleUp.UpToScale = 1.2
    UIT.grow = scaleUp.transform
end

-- Dragging: a world-space canvas at the origin, a pixel a unit: container A centred at screen (300,360), 200 wide;
-- B at (900,360), 200 wide at half scale; the item to drag in A. With withEnd, Lua takes the drop.
function UIT.Drag(withEnd)
    local canvasGo = UIT.Canvas("Drag")
    canvasGo:GetComponent(typeof(UnityEngine.Canvas)).renderMode = UnityEngine.RenderMode.WorldSpace
    local rt = canvasGo.transform
    rt.pivot = UnityEngine.Vector2(0, 0)
    rt.sizeDelta = UnityEngine.Vector2(1280, 720)
    rt.position = UnityEngine.Vector3(0, 0, 0)
    local a = UIT.Node("ContainerA", canvasGo, -340, 0, 200, 200)
    local b = UIT.Node("ContainerB", canvasGo, 260, 0, 200, 200)
    b.transform.localScale = UnityEngine.Vector3(0.5, 0.5, 1)
    local item, drag = UIT.Node("Item", a, 0, 0, 50, 50, CS.Game.UI.UIDrag)
    drag:SetTarget(item.transform)
    drag:AddContainers(a.transform)
    drag:AddContainers(b.transform)
    drag.bMoveX = true
    drag.bMoveY = true
    drag:BindDragBegin(function() UIT.Log("begin:" .. item.transform.parent.name) end)
    if withEnd then
        -- The game's drop: into the container under the pointer, else back where it came from.
        drag:BindDragEnd(function()
            local p = UnityEngine.Input.mousePosition
            local into = a
            if UnityEngine.RectTransformUtility.RectangleContainsScreenPoint(b.transform, UnityEngine.Vector2(p.x, p.y), nil) then
                into = b
            end
            item.transform:SetParent(into.transform, false)
            item.transform.anchoredPosition = UnityEngine.Vector2(0, 0)
            UIT.Log("end:" .. into.name)
        end)
    end
    UIT.item = item.transform
end

-- Triggers and chat links: a button (screen 640,560, on the UI layer) opening a panel the guide watches; a chat line
-- (centred at 640,360, 400x40, 20-pixel cells) with a link, over an object that takes other clicks.
function UIT.Triggers()
    local canvas = UIT.Canvas("Triggers")
    CS.Game.UI.UIGuideTrigger.OnUIShow = function(name, go) UIT.Log("show:" .. name .. ":" .. go.name) end
    CS.Game.UI.UIGuideTrigger.OnUIHide = function(name, go) UIT.Log("hide:" .. name) end
    local panel = UIT.Node("BagPanel", canvas, 0, -250, 200, 100)
    panel:SetActive(false)
    panel:AddComponent(typeof(CS.Game.UI.UIGuideTrigger)).m_uiName = "Bag"
    local buttonGo, button = UIT.Node("BagButton", canvas, 0, 200, 100, 50, UI.Button)
    buttonGo.layer = UnityEngine.LayerMask.NameToLayer("UI")
    CS.UIHelper.RegisterButtonClickEvent(button, function(btn) UIT.Log("open") panel:SetActive(true) end)

    local under = UIT.Node("Under", canvas, 0, 0, 600, 100)
    CS.UIEventListener.Get(under).Click = function(go, data) UIT.Log("click:" .. go.name) end
    local _, chat = UIT.Node("Chat", canvas, 0, 0, 400, 40, CS.EmojiText, CS.EmojiText)
    chat.gameObject:AddComponent(typeof(CS.ChatLinkListener))
    chat.fontSize = 20
    chat.text = "see <a href=item:42>[Sword]</a> now"
    chat.onHrefClick:AddListener(function(href) UIT.Log("link:" .. href) end)
end

function UIT.ClearHooks()
    CS.Game.UI.UIGuideTrigger.OnUIShow = nil
    CS.Game.UI.UIGuideTrigger.OnUIHide = nil
end
