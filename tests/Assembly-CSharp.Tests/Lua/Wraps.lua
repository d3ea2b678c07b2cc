-- The wrap tests' Lua: the classes with generated wraps, used from Lua.
WrapTest = {}

local function thread() return CS.System.Environment.CurrentManagedThreadId end

function WrapTest.Get(url)
	local answer = {}
	WrapTest.answer = answer
	CS.HttpModule.Get(url, function(body) answer.body, answer.thread = body, thread() end,
		function(err) answer.err, answer.thread = err, thread() end)
end

function WrapTest.StartBar()
	local go = CS.UnityEngine.GameObject("ProgressBar")
	local bar = go:AddComponent(typeof(CS.GameUi.UIProgressBar))
	bar.foregroundImg = go:AddComponent(typeof(CS.UnityEngine.UI.Image))
	bar.labelPercent = go:AddComponent(typeof(CS.UnityEngine.UI.Text))
	bar:Init(10)
	bar:SetSpeed(60)
	bar:SetTarget(40)
	WrapTest.bar = bar
end

function WrapTest.Bar()
	local bar = WrapTest.bar
	return string.format("%d %g %s", bar:GetCurrentProcess(), bar.foregroundImg.fillAmount, bar.labelPercent.text)
end

TestWindow = {}
function TestWindow:OnShow() self.shown = (self.shown or 0) + 1 end
function TestWindow:OnHide() self.hidden = (self.hidden or 0) + 1 end

function WrapTest.Window()
	local go = CS.UnityEngine.GameObject("TestWindow")
	local view = go:AddComponent(typeof(CS.GameUI.UIView))
	view.m_luaClassName = "TestWindow"
	view:Show()
	local shown = go.activeSelf
	view:Hide()
	local obj = view:GetScriptObject()
	local destroyed
	view.FuncDoDestroy = function(o) destroyed = o end
	view:CallLuaDestroyUI()
	local result = string.format("%s %s %s %s %s %s", shown, obj.shown, go.activeSelf, obj.hidden, obj.view == view, destroyed == obj)
	CS.UnityEngine.Object.DestroyImmediate(go)
	return result
end

function WrapTest.GridParams()
	local Param = CS.SuperScrollView.LoopGridViewSettingParam
	local a = Param(CS.SuperScrollView.LoopGridViewItemSizeProvider(), CS.UnityEngine.Vector4(1, 2, 3, 4), CS.UnityEngine.Vector2(5, 6))
	local b = Param(100, 50, 0, 0, 10, 10, 4, 4)
	b.mGridFixedType = CS.SuperScrollView.GridFixedType.RowCountFixed
	b.mFixedRowOrColumnCount = 3
	return string.format("%g %g %g %g %g %g %s %d", a.mPadding.w, a.mItemPadding.y, b.mItemSize.x, b.mItemSize.y, b.mPadding.z, b.mItemPadding.x,
		b.mGridFixedType == CS.SuperScrollView.GridFixedType.RowCountFixed, b.mFixedRowOrColumnCount)
end
