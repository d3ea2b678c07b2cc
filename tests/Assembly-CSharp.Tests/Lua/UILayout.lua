-- UI layout: recycled lists, scroll helpers, the tiny layout and text fitting; each function builds its UI
-- on its own canvas, and what reaches Lua goes to UIL.log.
local UnityEngine = CS.UnityEngine
local UI = CS.UnityEngine.UI
local Vector2 = UnityEngine.Vector2

UIL = require 'UITest'({})

-- A w by h rectangle centred at (x, y) in its parent, with the component type given (an Image for what the pointer hits).
function UIL.Node(name, parent, x, y, w, h, componentType)
    local go = UnityEngine.GameObject(name)
    go:AddComponent(typeof(UnityEngine.RectTransform))
    local component = componentType and go:AddComponent(typeof(componentType))
    local rt = go.transform
    rt:SetParent(parent.transform, false)
    rt.sizeDelta = Vector2(w, h)
    rt.anchoredPosition = Vector2(x, y)
    return go, component
end

-- A scroll view's content: its top on the view's top, as wide as the view, h high.
function UIL.Content(view, h)
    local go = UnityEngine.GameObject("Content")
    go:AddComponent(typeof(UnityEngine.RectTransform))
    local rt = go.transform
    rt:SetParent(view.transform, false)
    rt.anchorMin = Vector2(0, 1)
    rt.anchorMax = Vector2(1, 1)
    rt.pivot = Vector2(0.5, 1)
    rt.sizeDelta = Vector2(0, h)
    rt.anchoredPosition = Vector2(0, 0)
    return go
end

-- The loop list: a list 300x500 at the screen's centre (y 110 to 610) of cells 100 high; each cell shown logs index@cell.
function UIL.LoopList()
    local canvas = UIL.Canvas("LoopList")
    local view = UIL.Node("List", canvas, 0, 0, 300, 500, UI.Image)
    local list = view:AddComponent(typeof(UI.UILoopScrollViewController))
    local content = UIL.Content(view, 0)
    list.CachedScrollRect.content = content.transform
    list.CachedScrollRect.horizontal = false
    list.onCellUpdate:AddListener(function(index, cellId)
        UIL.Log(index .. "@" .. content.transform:GetChild(cellId).name)
    end)
    list:InitLoopScrollView("Test/LoopCell")
    UIL.list = list
    UIL.content = content.transform
end

-- Scroll helpers: a chat view 300x200 on the left (x 340 to 640) with its lock toggle; terms 300x200 on the right
-- (x 650 to 950, y 260 to 460) whose buttons wait for the end. Each content starts 400 high.
function UIL.ScrollHelpers()
    local canvas = UIL.Canvas("ScrollHelpers")
    local chat = UIL.Node("Chat", canvas, -150, 0, 300, 200, UI.Image)
    local scroll = chat:AddComponent(typeof(UI.ScrollRect))
    scroll.content = UIL.Content(chat, 400).transform
    local _, lock = UIL.Node("Lock", canvas, -150, -200, 40, 40, UI.Toggle)
    local auto = chat:AddComponent(typeof(CS.UIAutoContent))
    auto.LockToggle = lock
    UIL.chat, UIL.lock = scroll, lock

    local terms = UIL.Node("Terms", canvas, 160, 0, 300, 200, UI.Image)
    terms:SetActive(false)
    local termsScroll = terms:AddComponent(typeof(UI.ScrollRect))
    termsScroll.content = UIL.Content(terms, 400).transform
    termsScroll.horizontal = false
    local whenEnd = terms:AddComponent(typeof(CS.WhenScrollEnd))
    local _, agree = UIL.Node("Agree", canvas, 100, -200, 80, 40, UI.Button)
    local _, next = UIL.Node("Next", canvas, 220, -200, 80, 40, UI.Button)
    whenEnd.AgreeBtn = agree
    whenEnd.NextBtn = next
    terms:SetActive(true)
    UIL.agree, UIL.next = agree, next
end

-- A text of the tiny layout, on one line: 10 px a character at size 20.
local function LayoutText(name, parent, text)
    local go, label = UIL.Node(name, parent, 0, 0, 100, 100, UI.Text)
    label.fontSize = 20
    label.horizontalOverflow = UnityEngine.HorizontalWrapMode.Overflow
    label.text = text
    go:AddComponent(typeof(CS.TextLayout))
    return go, label
end

-- A FillChildLayout as big as its 50x30 child.
local function FillBox(name, parent)
    local go, fill = UIL.Node(name, parent, 0, 0, 10, 10, CS.FillChildLayout)
    fill.fillChild = UIL.Node("Child", go, 0, 0, 50, 30).transform
    return go
end

-- The tiny layout: a row (padding 5 left and right, 2 top and bottom, spacing 10) of a hidden element, a text, a box
-- and a text; a column (padding 5 top, spacing 4) of a text and a box.
function UIL.TinyLayout()
    local canvas = UIL.Canvas("TinyLayout")
    local row, rowLayout = UIL.Node("Row", canvas, 0, 100, 10, 10, CS.LinearLayout)
    rowLayout.orientation = 0 -- Horizontal
    rowLayout.paddingLeft, rowLayout.paddingRight, rowLayout.paddingTop, rowLayout.paddingBottom = 5, 5, 2, 2
    rowLayout.spacing = 10
    UIL.Node("Hidden", row, 0, 0, 70, 70, CS.TinyLayoutElement):SetActive(false)
    UIL.a, UIL.aText = LayoutText("A", row, "abcd")
    UIL.b = FillBox("B", row)
    UIL.c = LayoutText("C", row, "xy")
    UIL.row = row

    local column, columnLayout = UIL.Node("Column", canvas, 0, -100, 10, 10, CS.LinearLayout)
    columnLayout.orientation = 1 -- Vertical
    columnLayout.paddingTop = 5
    columnLayout.spacing = 4
    UIL.d = LayoutText("D", column, "abc")
    UIL.e = FillBox("E", column)
    UIL.column = column
end

-- Text fitting: texts and templates 200x40 at size 20 (20 characters a line, two lines a page); the best fit and the
-- pages start inactive so that their components wake with their fields set.
function UIL.TextFit()
    local canvas = UIL.Canvas("TextFit")
    local fitGo, fitText = UIL.Node("BestFit", canvas, 0, 200, 200, 40, UI.Text)
    fitGo:SetActive(false)
    fitText.text = "one two three four five six seven eight"
    local fit = fitGo:AddComponent(typeof(CS.UITextBestFit))
    fit.MaxSize, fit.MinSize = 30, 10
    fitGo:SetActive(true)
    UIL.bestFit = fitText

    local pages = UIL.Node("Pages", canvas, 0, 100, 200, 40)
    pages:SetActive(false)
    local page, pageText = UIL.Node("Page", pages, 0, 0, 200, 40, UI.Text)
    pageText.fontSize = 20
    page:SetActive(false)
    local split = pages:AddComponent(typeof(CS.SplitPage))
    split.TemplateText = page
    pages:SetActive(true)
    UIL.pages, UIL.pageHolder = split, pages.transform

    local pieces = UIL.Node("Pieces", canvas, 0, 0, 200, 200)
    local piece = UIL.Node("Piece", pieces, 0, 0, 200, 40, UI.Text)
    piece:SetActive(false)
    UIL.pieces = pieces:AddComponent(typeof(CS.SplitContent))
    UIL.pieces.TemplateContent = piece
    UIL.pieceHolder = pieces.transform

    local outlined = UIL.Node("Outlined", canvas, 0, -100, 200, 40, UI.Text)
    UIL.outline = outlined:AddComponent(typeof(CS.FontOutline))
    UIL.outline.effectDistance = Vector2(2, 1)

    local link, linkText = UIL.Node("Link", canvas, 0, -200, 200, 40, UI.Text)
    linkText.text = "Go <href=1>to the shop</href> now"
    UIL.nbsp = link:AddComponent(typeof(CS.NonBreakingSpaceTextComponent))
    UIL.link, UIL.linkText = link, linkText
end
