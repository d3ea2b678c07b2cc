-- UI displays: each function builds what it needs on its own overlay canvas (1280x720; a child at
-- (x, y) from the centre is at screen (640 + x, 360 + y)); what reaches Lua goes to UID.log.
local UnityEngine = CS.UnityEngine
local UI = CS.UnityEngine.UI

UID = require 'UITest'({})

-- A w by h node centred at (x, y) in its parent, with the component type given (added and returned).
function UID.Node(name, parent, x, y, w, h, componentType)
    local go = UnityEngine.GameObject(name)
    local rt = go:AddComponent(typeof(UnityEngine.RectTransform))
    rt:SetParent(parent.transform, false)
    rt.sizeDelta = UnityEngine.Vector2(w, h)
    rt.anchoredPosition = UnityEngine.Vector2(x, y)
    if componentType then
        return go, go:AddComponent(typeof(componentType))
    end
    return go
end

-- A component whose object wakes after its fields are set, as a prefab's serialized ones are.
function UID.Inactive(name, parent, componentType, fields)
    local go = UID.Node(name, parent, 0, 0, 100, 100)
    go:SetActive(false)
    local c = go:AddComponent(typeof(componentType))
    for k, v in pairs(fields) do c[k] = v end
    go:SetActive(true)
    return go, c
end

local destroy = UID.Destroy
function UID.Destroy()
    destroy()
    RedPointMgr = nil
end

-- The game's red-dot manager as the scripts keep it: a count by event, the dots registered for each.
RedPointMgr = nil
local function NewRedPointMgr()
    local mgr = { counts = {}, points = {} }
    function mgr:Regist(id, rp)
        self.points[id] = self.points[id] or {}
        self.points[id][rp] = true
    end
    function mgr:UnRegist(id, rp)
        if self.points[id] then self.points[id][rp] = nil end
    end
    function mgr:CheckEvent(id)
        return self.counts[id] or 0
    end
    function mgr:SetCount(id, n)
        local old = self.counts[id] or 0
        self.counts[id] = n
        for rp in pairs(self.points[id] or {}) do
            if old == 0 and n > 0 then rp:Light() elseif old > 0 and n == 0 then rp:Fade() end
        end
    end
    return mgr
end

-- Countdowns, titles, red dot: a skill countdown of 2s with 1s left, a state countdown of 1.5s, a head
-- title, a guild title and a red dot on events 7 and 8 (event 7 already counted).
function UID.Countdowns()
    local canvas = UID.Canvas("Countdowns")
    local effect = UID.Node("Refresh", canvas, 0, 0, 10, 10)
    local effectAnim = effect:AddComponent(typeof(UnityEngine.Animation))
    effect:SetActive(false)
    local _, cd = UID.Inactive("SkillCD", canvas, CS.UISkillCountDown, {
        _CD = select(2, UID.Node("CD", canvas, 0, 0, 10, 10, UI.Text)),
        _Mask = select(2, UID.Node("Mask", canvas, 0, 0, 10, 10, UI.Image)),
        _CDUsePoint = select(2, UID.Node("CDPoint", canvas, 0, 0, 10, 10, UI.Text)),
        _MaskUsePoint = select(2, UID.Node("MaskPoint", canvas, 0, 0, 10, 10, UI.Image)),
        _Effect = effectAnim,
    })
    cd:Run(false, 0, 0, 1.0, 2.0)
    UID.skill = cd
    local _, state = UID.Inactive("StateCD", canvas, CS.UIStateCountDown, {
        _CD = select(2, UID.Node("StateText", canvas, 0, 0, 10, 10, UI.Text)),
        _Mask = select(2, UID.Node("StateMask", canvas, 0, 0, 10, 10, UI.Image)),
    })
    state:Run(1.5, 3.0)
    UID.state = state

    local _, title = UID.Inactive("Title", canvas, CS.UITitle, {
        _Title = select(2, UID.Node("TitleText", canvas, 0, 0, 100, 20, UI.Text)),
        _TitleOutline = select(2, UID.Node("TitleOutline", canvas, 0, 0, 10, 10, UI.Outline)),
        _TitleGradient = select(2, UID.Node("TitleGradient", canvas, 0, 0, 10, 10, CS.UIGradient)),
        fTitleOffset = 24,
    })
    title:SetTitle("Hero", 2, 6, 7, 8, 51)
    UID.title = title
    local _, tong = UID.Inactive("Tong", canvas, CS.UITongTitle, {
        _Tong = select(2, UID.Node("TongText", canvas, 0, 0, 100, 20, UI.Text)),
        fTongOffset = 18,
    })
    tong:SetTongTitle("")
    UID.tong = tong

    RedPointMgr = NewRedPointMgr()
    RedPointMgr.counts[7] = 2
    local dotHost = UID.Node("Host", canvas, 0, 0, 60, 60)
    dotHost:SetActive(false)
    UID.dot = dotHost:AddComponent(typeof(UI.UIRedPoint))
    UID.dot:RegistEventList({ 7, 8 })
    dotHost:SetActive(true)
end

-- The start-up screen and the message box with its three buttons at screen (440|640|840, 160).
function UID.StartUp()
    local canvas = UID.Canvas("StartUp")
    local loading = UID.Node("Loading", canvas, 0, 0, 10, 10)
    local loading2 = UID.Node("Loading2", canvas, 0, 0, 10, 10)
    loading2:SetActive(false)
    local _, bar = UID.Node("Bar", canvas, 0, 0, 10, 10, UI.Image)
    bar.fillAmount = 0
    local _, startUp = UID.Inactive("UIStartUp", canvas, CS.UIStartUp, {
        _LoadingImg = bar,
        _LoadingPercent = select(2, UID.Node("Percent", canvas, 0, 0, 10, 10, UI.Text)),
        _LoadingMainInfo = select(2, UID.Node("MainInfo", canvas, 0, 0, 10, 10, UI.Text)),
        _AppVersion = select(2, UID.Node("Version", canvas, 0, 0, 10, 10, UI.Text)),
        _ShenHeShow = select(2, UID.Node("Tips", canvas, 0, 0, 10, 10, UI.Text)),
        _Loading = loading,
        _Loading2 = loading2,
        SkipDlc = UID.Node("SkipDlc", canvas, 0, 0, 10, 10),
    })
    UID.startUp = startUp
    UID.loading, UID.loading2 = loading, loading2

    local box = UID.Node("MessageBox", canvas, 0, 0, 1280, 720)
    box:SetActive(false)
    local buttons, labels = {}, {}
    for i, x in ipairs({ -200, 0, 200 }) do
        local go, button = UID.Node("Btn" .. i, box, x, -200, 100, 50, UI.Button)
        go:AddComponent(typeof(UI.Image))
        buttons[i] = button
        labels[i] = select(2, UID.Node("Label" .. i, go, 0, 0, 10, 10, UI.Text))
    end
    local msgBox = box:AddComponent(typeof(CS.UISysMessageBox))
    msgBox.textMsg = select(2, UID.Node("Msg", box, 0, 100, 10, 10, UI.Text))
    msgBox.btnList = buttons
    msgBox.btnLabel = labels
    msgBox:Reset()
end

-- The game's use of the box: a question with OK and Cancel, no centre button.
function UID.Ask(text)
    local box = CS.UISysMessageBox.instance
    box:SetBtnAction(function() UID.Log("ok") end, function() UID.Log("cancel") end, nil)
    box:SetBtnLabel("OK", "Cancel", "")
    box:SetMsg(text)
end

-- Masks and glue: under a hollow-out mask, a button filling the screen; the hole at screen (840, 460).
function UID.Masks()
    local prefab = UnityEngine.Resources.Load("effect/ui/ui_touch", typeof(UnityEngine.GameObject))
    local canvas = UID.Canvas("Masks")
    local under, button = UID.Node("Under", canvas, 0, 0, 1280, 720, UI.Button)
    under:AddComponent(typeof(UI.Image))
    button.onClick:AddListener(function() UID.Log("under") end)
    local hole = UID.Node("Hole", canvas, 200, 100, 100, 100)
    local _, mask = UID.Node("Mask", canvas, 0, 0, 1280, 720, CS.HollowOutMask)
    mask.target = hole.transform

    -- A 200x100 clip at screen (140, 160) holding a renderer.
    local clip = UID.Node("Clip", canvas, -500, -200, 200, 100, UI.RectMask2D)
    local clippable = UID.Node("Particles", clip, 0, 0, 10, 10)
    UID.renderer = clippable:AddComponent(typeof(UnityEngine.SpriteRenderer))
    clippable:AddComponent(typeof(CS.UIClippable))

    canvas:GetComponent(typeof(UnityEngine.Canvas)).sortingOrder = 10
    UID.sorting = select(2, UID.Node("Sorting", canvas, 0, 0, 10, 10, CS.RelativeSortingGroup))
    UID.sorting:SetSortingOrder(5)
    UID.anchor = UID.Inactive("Anchor", canvas, CS.PrefabAnchor, { m_Prefab = prefab })

    UID.panel = UID.Node("EffectPanel", canvas, 0, 0, 10, 10)
    UID.effects = select(2, UID.Node("Effects", canvas, 0, 0, 10, 10, CS.UIShowEffect))
    UID.highlight = UID.Node("Highlight", canvas, 0, 0, 10, 10, CS.UIGuideHightlightComment)

    local scaled = UID.Node("Scaled", canvas, 0, 0, 10, 10)
    local scaler = scaled:AddComponent(typeof(UI.CanvasScaler))
    scaler.referenceResolution = UnityEngine.Vector2(1920, 1200)
    scaled:AddComponent(typeof(CS.Game.UI.UICanvasAdjust))
    UID.scaler = scaler

    local camera = UID.Node("UICamera", canvas, 0, 0, 10, 10)
    UID.camera = camera:AddComponent(typeof(UnityEngine.Camera))
    camera:AddComponent(typeof(CS.UICameraController))
end

-- Media: a PC video on the movie named, a remote image of the url, a map path through three points.
function UID.Video(file)
    local canvas = UID.Canvas("Media")
    local go = UID.Node("PcVideo", canvas, 0, 0, 640, 360)
    go:AddComponent(typeof(UI.RawImage))
    go:AddComponent(typeof(CS.UnityEngine.Video.VideoPlayer))
    go:SetActive(false)
    go:AddComponent(typeof(CS.UIGamePcVideo)).url = file
    go:SetActive(true)
    UID.video = go
end

function UID.Remote(name, url)
    local go = UID.Node(name, UID.canvas, 0, 0, 64, 64)
    local image = go:AddComponent(typeof(UI.RawImage))
    go:AddComponent(typeof(CS.RemoteImage)):SetUrl(url)
    return image
end

function UID.Path()
    local points = UID.Node("PathPoints", UID.canvas, 0, 0, 10, 10)
    for i, p in ipairs({ { 100, 200 }, { 500, 200 }, { 500, 900 } }) do
        local point = UnityEngine.GameObject("P" .. i)
        point.transform:SetParent(points.transform, false)
        point.transform.localPosition = UnityEngine.Vector3(p[1], p[2], 0)
    end
    local go = UID.Node("PathLine", UID.canvas, 0, 0, 10, 10)
    local line = go:AddComponent(typeof(UnityEngine.LineRenderer))
    local path = go:AddComponent(typeof(UI.UIMapPathLine))
    path.render = line
    path.mapTrans = points.transform
    path:SetMapData(100, 80, 0.1)
    return line
end
