-- The map tools driven as the game's scripts drive them; MapToolsTests checks what they leave.
local GameObject = CS.UnityEngine.GameObject
local RectTransform = CS.UnityEngine.RectTransform
local Vector3 = CS.UnityEngine.Vector3
local Gizmo = CS.MapGizmoManager
local Common = CS.Game.Common

local M = {}

-- A map view: its templates (line, area, point) are set before it is enabled, as a scene would.
local function view(name)
	local go = GameObject(name)
	go:SetActive(false)
	local render = go:AddComponent(typeof(CS.MapGizmoRender))
	local templates = CS.System.Array.CreateInstance(typeof(GameObject), 3)
	templates:SetValue(CS.UnityEngine.Resources.Load("MapGizmo/Line"), 0)
	templates:SetValue(CS.UnityEngine.Resources.Load("MapGizmo/Area"), 1)
	templates:SetValue(CS.UnityEngine.Resources.Load("MapGizmo/Point"), 2)
	render.template = templates
	go:SetActive(true)
	return go
end

function M.Gizmos()
	local r = {}
	-- Logic (x, y) maps to ((x - 5) * 2, (y + 10) * 2); map width 100.
	Gizmo.SetMapData(100, 100, 100, 100, 2, -5, 10)
	r.view1 = view("GizmoView1")
	r.view2 = view("GizmoView2")
	r.line = Gizmo.DrawLine(10, 20, 30, 40, 0)
	r.circle = Gizmo.DrawCircle(10, 20, 5, 1)
	r.point = Gizmo.DrawPoint(15, 25, 2)
	Gizmo.SetLine(r.line, 5, -10, 10, -5)
	Gizmo.SetCircle(r.circle, 20, 30, 10)
	Gizmo.SetPoint(r.point, 15, -5)
	r.view3 = view("GizmoView3")
	return r
end

local function rect(parent, name)
	local go = GameObject(name)
	local rt = go:AddComponent(typeof(RectTransform))
	if parent then
		rt.parent = parent.transform
	end
	return rt
end

function M.MiniMap(sceneId)
	local r = {}
	CS.Game.Data.PlayerDataManager.Instance.CurSceneID = sceneId
	r.go = GameObject("MiniMapTest")
	r.go:AddComponent(typeof(RectTransform))
	r.image = r.go:AddComponent(typeof(CS.UnityEngine.UI.Image))
	r.panel = r.go:AddComponent(typeof(CS.Game.UI.UIPanel))
	r.map = r.go:AddComponent(typeof(CS.MiniMap))
	r.map.Arrow = rect(r.go, "Arrow")
	r.map.MapPoint = rect(r.go, "MapPoint")
	r.map.mapRectTrans = rect(r.go, "Map")
	r.map.mapRectTrans.localScale = Vector3(2, 2, 1)
	r.map.templateRectTrans = rect(r.go, "Points")
	r.map:SetUIPanel(r.panel, "MiniMapPoint", 3)
	r.map:SetMiniMapInfo(2, 200, 100)
	return r
end

-- The next frames: Start has taken the panel's size.
function M.MiniMapMarkers(r)
	r.map:SetPlayerLogicPos(100, 50)
	r.map:AddTeamMemberNpcID(7)
	r.map:AddTeamMemberNpcID(9)
	r.map:UpdateTeamMember()
	r.twoActive = tostring(r.map:GetTeamObjPoint(0).activeSelf) .. " " .. tostring(r.map:GetTeamObjPoint(1).activeSelf) .. " " .. tostring(r.map:GetTeamObjPoint(2).activeSelf)
	r.map:AddTeamMemberNpcID(-7)
	r.map:UpdateTeamMember()
	r.map:SetTeamMemberLogicPos(1, 100, -300)
	return r
end

function M.PlayerIcon()
	local r = {}
	r.go = GameObject("MiniMapPlayerTest")
	r.go:AddComponent(typeof(RectTransform))
	r.hud = r.go:AddComponent(typeof(CS.UIHudMiniMapPlayer))
	local icon = GameObject("Icon")
	icon.transform.parent = r.go.transform
	r.hud.Current = icon:AddComponent(typeof(CS.UnityEngine.UI.Image))
	r.hud:Enable(CS.MiniMapPlayerTypeEnum.MainPlayer)
	r.main = r.hud.Current.sprite.name
	r.mainScale = r.go.transform.localScale.x
	r.hud:Enable(CS.MiniMapPlayerTypeEnum.Enemy)
	r.enemy = r.hud.Current.sprite.name
	r.enemyScale = r.go.transform.localScale.x
	r.hud:Disable()
	r.disabled = r.hud.Current.sprite
	return r
end

-- A piece of scenery of the kind given by its props, at (x, y), on a layer.
local function buildin(id, props, layer, x, y)
	local obj = Common.BuildinObj()
	obj.Id = id
	obj.Props = props
	obj.Layer = layer
	local pos = obj.ObjPos1
	pos.x = x
	pos.y = y
	obj.ObjPos1 = pos
	obj.CurSprite = CS.UnityEngine.Sprite()
	obj.CurSprite.name = "obj" .. id
	return obj
end

local function cell(region, row, col)
	return region.BuildinObjLayer:GetValue(row, col)
end

-- Region (3, 4): a point, a line and an above object in cell [2, 5], a tree in cell [8, 7].
function M.Region()
	local r = { region = Common.SceneRegion() }
	r.region:Init(3, 4)
	r.point = buildin(1, 0, 1, 10, 10)
	r.line = buildin(2, 0x100, 5, 20, 20)
	r.above = buildin(3, 0, 0, 30, 30)
	r.tree = buildin(4, 0x200, 6, 40, 40)
	cell(r.region, 2, 5).BuildinObjPointList:Add(r.point)
	cell(r.region, 2, 5).BuildinObjLineList:Add(r.line)
	cell(r.region, 2, 5).BuildinObjAboveList:Add(r.above)
	cell(r.region, 8, 7).BuildinObjTreeList:Add(r.tree)
	r.region:PreprocessArea()
	r.points, r.lines, r.trees = r.region:GetBuildinObj(5, 2, nil, nil, nil)
	r.points2, r.lines2, r.trees2 = r.region:GetBuildinObj(7, 8, nil, nil, nil)
	r.sourceLeft = cell(r.region, 2, 5).BuildinObjLineList.Count + cell(r.region, 8, 7).BuildinObjTreeList.Count
	return r
end

local function paint(tree)
	Common.RenderManager.Painted:Clear()
	tree:Paint(Common.GameRect(0, 0, 100, 100))
end

-- Three line objects of a region in the tree, then a role (a runtime object) over them.
function M.Tree()
	local r = { region = Common.SceneRegion(), tree = Common.IpotTree.IpoTree() }
	r.region:Init(3, 4)
	for i = 1, 3 do
		cell(r.region, 0, i).BuildinObjLineList:Add(buildin(10 + i, 0x100, 5, i, i))
	end
	r.region:PreprocessArea()
	for i = 1, 3 do
		local _, lines = r.region:GetBuildinObj(i, 0, nil, nil, nil)
		local leaf = lines[0]
		leaf.RegionXY = r.region.RegionXY
		r.tree:AddLeafLine(leaf)
	end
	r.role = Common.ObjElem()
	r.role.Genre = Common.RtoType.eNpc
	r.role.BuildinObj = buildin(20, 0, 0, 50, 50):ConvertToIpotObj()
	r.tree:AddLeafPoint(r.role)
	return r
end

-- A role, a line leaf, a tree piece in another quarter, then a role; painted, then the last role plucked.
function M.TreeRolesAroundScenery()
	local r = { tree = Common.IpotTree.IpoTree() }
	local function role(id)
		local obj = Common.ObjElem()
		obj.BuildinObj = buildin(id, 0, 0, id, id):ConvertToIpotObj()
		r.tree:AddLeafPoint(obj)
		return obj
	end
	role(1)
	r.tree:AddLeafLine(buildin(2, 0x100, 5, 2, 2):ConvertToIpotObj())
	local piece = buildin(3, 0x200, 6, 3, 3):ConvertToIpotObj()
	piece.RegionXY = Common.GameLogicPoint(40000, 0)
	r.tree:AddLeafLine(piece)
	local last = role(4)
	local whole = Common.GameRect(0, 0, CS.GameDefine.MAPHEIGHT, CS.GameDefine.MAPHEIGHT)
	Common.RenderManager.Painted:Clear()
	r.tree:Paint(whole)
	r.tree:PluckRto(last)
	r.tree:Paint(whole)
	return r
end

local function role(tree, id)
	local obj = Common.ObjElem()
	obj.Layer = 5
	obj.BuildinObj = buildin(id, 0, 0, id, id):ConvertToIpotObj()
	tree:AddLeafPoint(obj)
	return obj
end

local function painted(tree, rect)
	local names, list = {}, Common.RenderManager.Painted
	if rect then
		list:Clear()
		tree:Paint(rect)
	end
	for i = 0, list.Count - 1 do
		names[#names + 1] = list[i].Item3.name
	end
	list:Clear()
	return table.concat(names, " ")
end

-- Roles 1..3 leave in the order 2, 1, 3; role 4 comes, 1 is plucked once more and comes back.
function M.TreeRolesLeave()
	local tree = Common.IpotTree.IpoTree()
	local whole = Common.GameRect(0, 0, CS.GameDefine.MAPHEIGHT, CS.GameDefine.MAPHEIGHT)
	local roles = { role(tree, 1), role(tree, 2), role(tree, 3) }
	tree:PluckRto(roles[2])
	tree:PluckRto(roles[1])
	tree:PluckRto(roles[3])
	role(tree, 4)
	tree:PluckRto(roles[1])
	tree:AddLeafPoint(roles[1])
	return { painted = painted(tree, whole) }
end

-- Points 11..13 and roles 1..3 on the main branch, lines 21..23 in its lower left quarter; the
-- chains walked by each of the branch's walks.
function M.TreeChains()
	local r = { tree = Common.IpotTree.IpoTree() }
	local main = r.tree.MainBranch
	local whole = Common.GameRect(0, 0, CS.GameDefine.MAPHEIGHT, CS.GameDefine.MAPHEIGHT)
	for id = 1, 3 do
		r.tree:AddLeafPoint(buildin(10 + id, 0, 1, id, id):ConvertToIpotObj())
		local line = buildin(20 + id, 0x100, 5, id, id):ConvertToIpotObj()
		line.RegionXY = Common.GameLogicPoint(1, 40000)
		r.tree:AddLeafLine(line)
	end
	local roles = { role(r.tree, 1), role(r.tree, 2), role(r.tree, 3) }
	local stream = CS.System.IO.MemoryStream()
	local writer = CS.System.IO.StreamWriter(stream)
	r.tree:PrintTree(writer)
	writer:Flush()
	r.printed = CS.System.Text.Encoding.UTF8:GetString(stream:ToArray())
	-- A strip that crosses the left quarters without holding a corner of them.
	local strip = Common.GameRect(100, 100, 200, 40000)
	Common.RenderManager.Painted:Clear()
	main:PaintNoneObjectLayer(strip, 5)
	r.layer = painted(r.tree)
	r.strip = painted(r.tree, strip)
	main:RemoveAllRtoLeafs(roles[2])
	r.removed = painted(r.tree, whole)
	r.tree:AddLeafPoint(roles[1])
	main:IpotLeafClear(main.FirstObject)
	r.cleared = painted(r.tree, whole)
	return r
end

function M.TreePaint(r)
	paint(r.tree)
	return r
end

function M.TreePluckAndClear(r)
	r.tree:PluckRto(r.role)
	paint(r.tree)
	r.afterPluck = Common.RenderManager.Painted.Count
	r.tree:Clear()
	paint(r.tree)
	r.afterClear = Common.RenderManager.Painted.Count
	local again = buildin(30, 0x100, 6, 1, 1):ConvertToIpotObj()
	r.tree:AddLeafLine(again)
	paint(r.tree)
	return r
end

return M
