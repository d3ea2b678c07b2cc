-- UI animations: each function builds its animated UI on its own canvas. Components whose settings come
-- from the Inspector are added to an inactive object and set before it is shown, so they start set.
local UnityEngine = CS.UnityEngine
local UI = CS.UnityEngine.UI
local Vector2, Vector3 = UnityEngine.Vector2, UnityEngine.Vector3

UIA = require 'UITest'({})

-- A w by h node at (x, y) in its parent; inactive until the caller shows it when inactive is set.
function UIA.Node(name, parent, x, y, w, h, inactive)
    local go = UnityEngine.GameObject(name)
    if inactive then
        go:SetActive(false)
    end
    go:AddComponent(typeof(UI.Image))
    local rt = go.transform
    rt:SetParent(parent.transform, false)
    rt.sizeDelta = Vector2(w, h)
    rt.anchoredPosition = Vector2(x, y)
    return go
end

-- A sequence: A moves right while it grows, waits, moves up, then is hidden; B rises and comes back.
function UIA.Sequence()
    local canvas = UIA.Canvas("Sequence")
    local a = UIA.Node("A", canvas, 0, 0, 100, 100)
    local anim = a:AddComponent(typeof(CS.UIDoTweenAnimation))
    anim:Init(a.transform, false, false, true)
    anim:Append(anim:DOLocalMove(100, 0, 0.5))
    anim:Join(anim:DOScale(2, 2, 0.5))
    anim:AppendInterval(0.5)
    anim:Append(anim:DOLocalMove(100, 100, 0.5))
    local b = UIA.Node("B", canvas, 0, 0, 100, 100)
    local back = b:AddComponent(typeof(CS.UIDoTweenAnimation))
    back:Init(b.transform, false, true)
    back:Append(back:DOLocalMove(0, 200, 0.3, 0.2))
    return a, b
end

-- The grid reveal: three slots laid out as indices 2, 0, 1, each with its item, filled after ShowGrid.
function UIA.Grid()
    local canvas = UIA.Canvas("Grid")
    local grid = UIA.Node("Grid", canvas, 0, 0, 300, 100, true)
    local anim = grid:AddComponent(typeof(CS.UIItemGridTweenAnimation))
    anim.animDelay = 0.2
    anim.animInterval = 0.1
    grid:SetActive(true)
    anim:InitArray(3)
    anim:ShowGrid()
    local slots = {}
    for i, index in ipairs({ 2, 0, 1 }) do
        local slot = UIA.Node("Slot" .. index, grid, (i - 2) * 100, 0, 100, 100)
        slot:AddComponent(typeof(CS.UIGridElement)).elementIndex = index
        anim:OnSetElement(UIA.Node("Item", slot, 0, 0, 80, 80))
        slots[index + 1] = slot.transform
    end
    return grid, slots[1], slots[2], slots[3]
end

-- The list reveal: three list items set together come in from the left in turn.
function UIA.ScrollView()
    local canvas = UIA.Canvas("ScrollView")
    local content = UIA.Node("Content", canvas, 0, 0, 300, 300)
    local anim = content:AddComponent(typeof(CS.UIScrollViewTweenAnimation))
    anim.moveDistance = 100
    anim.animTotalTime = 0.3
    anim.animInterval = 0.2
    anim.animDelay = 0.1
    -- TweenDir.LeftRight, by its value: the bridge gives Lua no nested types.
    anim.dirType = 2
    local items = {}
    for i = 1, 3 do
        items[i] = UIA.Node("Item" .. i, content, 0, 100 - i * 50, 300, 50)
        anim:OnSetElement(items[i])
    end
    return items[1], items[2], items[3]
end

-- The award fly: two awards in a grid fly to the bag; Lua hears when they are there. Its settings are
-- serialized, set by the test as the Inspector would.
function UIA.AwardFly()
    local canvas = UIA.Canvas("AwardFly")
    local bag = UIA.Node("Bag", canvas, 500, -300, 50, 50)
    local awards = UIA.Node("Awards", canvas, 0, 0, 300, 100, true)
    awards:AddComponent(typeof(UI.GridLayoutGroup))
    for i = 1, 2 do
        UIA.Node("Award" .. i, awards, (i - 1.5) * 100, 0, 100, 100)
    end
    UIA.fly = awards:AddComponent(typeof(UI.UIAwardTipsFly))
    return UIA.fly, bag.transform
end

function UIA.Fly()
    UIA.flown = false
    UIA.fly.gameObject:SetActive(true)
    UIA.fly:StartAnimation(2, function() UIA.flown = true end)
end

-- Values: a number rolled to ten billion; a fill to 0.75 and a dial that turns with it.
function UIA.Values()
    local canvas = UIA.Canvas("Values")
    local text = UIA.Node("Number", canvas, 0, 200, 200, 50):AddComponent(typeof(UI.Text))
    local roll = text.gameObject:AddComponent(typeof(CS.UITweenRollNumber))
    roll.textValue = text
    roll.animationTime = 1
    UIA.rolled = false
    roll:Play(0, 10000000000, function() UIA.rolled = true end)

    local bar = UIA.Node("Bar", canvas, 0, 0, 200, 20, true)
    local progress = bar:AddComponent(typeof(CS.UIProgressTweenAnimation))
    progress.image = bar:GetComponent(typeof(UI.Image))
    progress.endValue = 0.75
    progress.duration = 0.5
    progress.delay = 0.2
    local dial = UIA.Node("Dial", bar, 0, 50, 20, 20)
    dial:AddComponent(typeof(CS.UIRotateByValue)).source = progress
    bar:SetActive(true)
    return text, progress, dial.transform
end

-- Loops: a turning wheel, a shaking icon, a fading group, a UV sheet of 2x2 frames at 5 a second
-- on no material of its own, and a sprite loop of 3 frames at 0.2s.
function UIA.Loops()
    local canvas = UIA.Canvas("Loops")
    local wheel = UIA.Node("Wheel", canvas, -300, 0, 50, 50):AddComponent(typeof(CS.AutoRotation))
    wheel.EulerAngleSpeed = Vector3(0, 0, 90)

    local icon = UIA.Node("Icon", canvas, 0, 200, 50, 50)
    local holder = UIA.Node("Shake", canvas, 0, 0, 10, 10, true)
    local shake = holder:AddComponent(typeof(CS.UIShakeEffect))
    shake.target = icon
    shake.strength = 10
    shake.vibrato = 10
    shake.randomness = 90
    shake.durationTime = 0.5
    shake.autoPlay = true
    shake.autoPlayDelay = 0.1
    holder:SetActive(true)

    local group = UIA.Node("Group", canvas, 300, 0, 50, 50):AddComponent(typeof(UnityEngine.CanvasGroup))
    local host = group.gameObject:AddComponent(typeof(CS.LuaComponent))
    host:StartCoroutine(CS.UIFadeEffect.FadeCanvas(group, 1, 0, 1))

    local sheet = UIA.Node("Sheet", canvas, 0, -200, 50, 50, true)
    local uv = sheet:AddComponent(typeof(CS.AnimationUVTextureForUI_Ext))
    uv.countPerSecond = 5
    uv.shareMaterial = false
    sheet:SetActive(true)

    local sprite = UnityEngine.GameObject("Sprite")
    sprite:SetActive(false)
    sprite.transform:SetParent(canvas.transform, false)
    sprite:AddComponent(typeof(UnityEngine.SpriteRenderer))
    local frames = sprite:AddComponent(typeof(CS.SpriteAnimationLoop))
    frames._Interval = 0.2
    return wheel, shake, icon.transform, group, sheet:GetComponent(typeof(UI.Image)), frames
end

-- The slide-out panel: 200x100 at the left, sliding out to the left by its hide button and back by its
-- show button; a badge shown 0.5s after its holder.
function UIA.Panel()
    local canvas = UIA.Canvas("Panel")
    local frame = UIA.Node("Frame", canvas, -400, 0, 200, 100)
    local hideBtn = UIA.Node("Hide", canvas, 0, 200, 100, 50)
    hideBtn:AddComponent(typeof(UI.Button))
    local showBtn = UIA.Node("Show", canvas, 0, -200, 100, 50)
    showBtn:AddComponent(typeof(UI.Button))
    local holder = UIA.Node("Holder", canvas, 0, 0, 10, 10, true)
    local hide = holder:AddComponent(typeof(CS.UIDynamicHide))
    hide.m_dir = CS.UIDynamicHide.DIR.LEFT
    hide.rootFrame = frame.transform
    hide.m_btnHide = hideBtn
    hide.m_btnShow = showBtn
    hide.m_OpenByDefault = true
    hide.m_fSpeed = 1000
    holder:SetActive(true)

    local badge = UIA.Node("Badge", canvas, 300, 0, 20, 20)
    local delayed = UIA.Node("Delayed", canvas, 300, 0, 10, 10, true)
    local delay = delayed:AddComponent(typeof(CS.DelayActiveGO))
    delay.GO = badge
    delay.Delay = 0.5
    delayed:SetActive(true)
    return frame.transform, hideBtn, showBtn, badge, delayed
end

-- The guide mask: a guide mask whose back is its own image and whose front is a child's.
function UIA.GuideMask()
    local mask = UIA.Node("Guide", UIA.Canvas("GuideMask"), 0, 0, 100, 100, true)
    local effect = mask:AddComponent(typeof(CS.UIGuideMaskEffect))
    effect.backImg = mask:GetComponent(typeof(UI.Image))
    effect.frontImg = UIA.Node("Front", mask, 0, 0, 100, 100):GetComponent(typeof(UI.Image))
    mask:SetActive(true)
    return effect
end
