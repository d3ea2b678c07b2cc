/*
 * A tree leaf that carries one scenery object and draws it for a view rectangle. Painting picks a
 * paint type from CloneFlag and ImgPart, and a sprite from the animation frame or else the current
 * sprite. Layers other than 1 to 3 are then drawn at the object's position. Tree elements go
 * further: with ISPosition set and a shadow depth from NodicalY, a shadow may be drawn, then
 * sprite pieces are drawn where the tree's end position crosses steps of its area polygon.
 * Otherwise drawing is handed to the element's own PaintElem.
 */
namespace Game.Common.IpotTree
{
	public class IpotBuildinObj : IpotLeaf
	{
		public uint ImageId;

		public GameLogicPoint EndPos = new GameLogicPoint(0, 0);

		/// <summary>
		/// Used as a rotation added to the tree's Angle, and in whole units as a shift of the
		/// shadow and end positions.
		/// </summary>
		public float AngleXY;

		public float NodicalY;

		/// <summary>
		/// When positive, it is the GResources sprite id; ISPosition + 1 is fetched for polygon
		/// steps marked CutTree.
		/// </summary>
		public short ISPosition;

		public bool CloneFlag;

		public bool ImgPart;

		public BuildinObj BuildinObj;

		/// <summary>
		/// AddAObject and AddBranch compare this point with sub-branch rectangles to choose where
		/// the leaf lands.
		/// </summary>
		public GameLogicPoint RegionXY;

		/// <summary>
		/// Where the object's own coordinates start on the map; painting shifts the view by it.
		/// </summary>
		public GameLogicPoint OffsetPos;

		public void PaintABuildinObject(GameRect rect)
		{
			// ImgPart is checked last, so with both flags set the type is SpritePart.
			BuildinObj.PaintType paintType = BuildinObj.PaintType.Sprite;
			if (CloneFlag)
			{
				paintType = BuildinObj.PaintType.SpriteClone;
			}
			if (ImgPart)
			{
				paintType = BuildinObj.PaintType.SpritePart;
			}
			UnityEngine.Sprite sprite = BuildinObj.CurSprite;
			if (BuildinObj.Animitor != null)
			{
				sprite = BuildinObj.Animitor.GetCurFrame();
				if (sprite == null)
				{
					sprite = BuildinObj.CurSprite;
				}
			}
			if (sprite == null)
			{
				return;
			}
			GameRect gameRect = rect;
			if (BuildinObj.Layer == 3)
			{
				gameRect.left += BuildinObj.GetPosX() - gameRect.left;
				gameRect.top += BuildinObj.GetPosY() - gameRect.top;
				gameRect.right = gameRect.left + 1;
				gameRect.bottom = gameRect.top + 1;
			}
			else if (BuildinObj.Layer != 1 && BuildinObj.Layer != 2)
			{
				// Layers 1 to 3 get no main draw here; any other layer is drawn at its position,
				// clipped by the view rectangle.
				RenderManager.PaintAnObject(BuildinObj.GetPosX(), BuildinObj.GetPosY(), sprite, GameDefine.GetColor(BuildinObj.Color), gameRect, paintType);
			}
			TreeElem treeElem = BuildinObj as TreeElem;
			if (treeElem == null)
			{
				return;
			}
			// With Size.y 100, ValidTopArea 20 and ValidBottomArea 80, this is (100 - 30) * 2 =
			// 140.
			float offset = (treeElem.Size.y - ((treeElem.ValidBottomArea - treeElem.ValidTopArea) >> 1)) * 2;
			if (ISPosition > 0)
			{
				GameLogicPoint spritePos = new GameLogicPoint(treeElem.GetPosX() + treeElem.MapObjElem.sprex, treeElem.GetPosY() + treeElem.MapObjElem.sprey);
				BuildinObj.OffsetXY = new GameLogicPoint(-treeElem.GetPosX() + (int)offset, -treeElem.GetPosY() + (int)offset);
				float nodicalY = NodicalY;
				// Shadow and pieces need a NodicalY of at least 0.5 and an sprey above 0.
				if (nodicalY >= 0.5f && spritePos.y > treeElem.GetPosY())
				{
					float depth = (spritePos.y - treeElem.GetPosY()) / nodicalY;
					depth *= GameDefine.LOGIC_RECT_RECT;
					GameLogicPoint treeOffset = treeElem.OffsetXY;
					treeOffset.y -= (int)depth;
					treeOffset.x -= (int)depth;
					int fakeArea = (int)(treeElem.FakeWidth * treeElem.FakeWidth) / 8;
					// The cap applies only after both axes have taken the full depth, so only the
					// later x shift uses it. FakeWidth 120 gives 900 + 1800 = 2700, which is over
					// 2200, so a depth of 3000 becomes 2200; FakeWidth 100 gives 1875 and no cap.
					if (depth > 2200f && (int)(treeElem.FakeWidth * treeElem.FakeWidth) / 16 + fakeArea > 2200)
					{
						depth = 2200f;
					}
					treeOffset.x -= (int)(depth * 0.866f);
					treeOffset.y -= (int)AngleXY;
					GameLogicPoint shadowPos = new GameLogicPoint(treeElem.GetPosX() + (treeElem.MapObjElem.sprex + (int)AngleXY), treeElem.GetPosY() + (treeElem.MapObjElem.sprey + (int)NodicalY));
					// An Angle of exactly -180 never draws the shadow; any other Angle needs a
					// depth over 2000.
					if (treeElem.Angle != -180f && depth > 2000f)
					{
						sprite = GResources.GetSprite(ISPosition);
						if (sprite != null)
						{
							RenderManager.PaintAnObject(shadowPos.x, shadowPos.y, shadowPos, treeElem.Angle + AngleXY, sprite, GameDefine.GetColor(BuildinObj.Color), rect, paintType);
						}
					}
					GameLogicPoint endPos = (EndPos = new GameLogicPoint(spritePos.x + treeOffset.x, spritePos.y + treeOffset.y));
					float lineX = 0f;
					int sideFlag = 0;
					int cutState = -1;
					int startIndex = 0;
					// Without a tree polygon in the first area cell, the method returns before
					// PaintElem.
					if (!(treeElem.Area[0, 0] is Area_poly { IsTree: true } areaPoly))
					{
						return;
					}
					if (!CloneFlag)
					{
						foreach (Area item in areaPoly.AreaPolys)
						{
							Area_poly subPoly = (Area_poly)item;
							for (int i = 0; i < subPoly.yNum; i++)
							{
								// startIndex is not reset between polygons, so a polygon with no
								// step at or below the sprite row reuses the previous polygon's
								// value.
								if (subPoly.Ys[i] >= spritePos.y + treeElem.OffsetXY.y)
								{
									startIndex = i;
									break;
								}
							}
							for (int k = startIndex + 1; k < subPoly.yNum; k++)
							{
								// Goes on only when Ys[k-1] >= endPos.y >= Ys[k]: steps 50 then 40
								// with endPos.y 45 match, while steps 40 then 50 do not.
								if ((!(subPoly.Ys[k] > endPos.y) && subPoly.Ys[k - 1] < endPos.y) || subPoly.Ys[k] > endPos.y)
								{
									continue;
								}
								lineX = subPoly.Xs[k - 1] + 0f;
								if (!subPoly.LineLimit[k - 1])
								{
									// Uses the side found at the previous matching step. Side 0
									// picks a left fix and side 2 a right fix, each by where
									// endPos.y falls against Ys[k-1] plus the YFix thresholds;
									// side 1 adds TreeFix.
									lineX = sideFlag switch
									{
										0 => lineX + ((endPos.y < subPoly.Ys[k - 1] + subPoly.YFix[0] + 0.5f) ? subPoly.XLeftFix[0] : ((endPos.y < subPoly.Ys[k - 1] + subPoly.YFix[1] + 0.5f) ? subPoly.XLeftFix[1] : subPoly.XLeftFix[2])), 
										2 => lineX + ((endPos.y < subPoly.Ys[k - 1] + subPoly.YFix[0] + 0.5f) ? subPoly.XRightFix[0] : ((endPos.y < subPoly.Ys[k - 1] + subPoly.YFix[1] + 0.5f) ? subPoly.XRightFix[1] : subPoly.XRightFix[2])), 
										_ => lineX + subPoly.TreeFix, 
									};
									// cutState is fixed by the first step that takes a fix, and
									// only the clone path reads it.
									if (cutState == -1)
									{
										cutState = (subPoly.CutTree ? 1 : 2);
									}
								}
								sideFlag = 0;
								if ((treeElem.RangeInArea_poly = subPoly.IsInArea(new GameLogicPoint((int)lineX, endPos.y), out var side)) == 0)
								{
									sideFlag = ((side != 1) ? 2 : 1);
								}
								sprite = (subPoly.CutTree ? GResources.GetSprite(ISPosition + 1) : GResources.GetSprite(ISPosition));
								if (sprite == null)
								{
									continue;
								}
								// With Size.x 64, ValidLeftArea 10 and ValidRightArea 50, this is
								// 32 - 20 = 12: a side shifts the piece by 12, and the lifted draw
								// rises by 2.
								offset = (treeElem.Size.x >> 1) - ((treeElem.ValidRightArea - treeElem.ValidLeftArea) >> 1);
								int shiftX = sideFlag switch
								{
									0 => 0, 
									2 => (int)(0f - offset), 
									_ => (int)offset, 
								};
								if (endPos.y - (int)lineX > 0)
								{
									RenderManager.PaintAnObject(endPos.x + shiftX, endPos.y - (int)(offset * 0.2f), new GameLogicPoint(-treeElem.GetPosX() + (int)offset * 2, -treeElem.GetPosY() + (int)offset * 2), AngleXY, sprite, GameDefine.GetColor(BuildinObj.Color), rect, paintType);
								}
								else
								{
									RenderManager.PaintAnObject(endPos.x + shiftX, endPos.y, new GameLogicPoint(-treeElem.GetPosX() + (int)offset * 2, -treeElem.GetPosY() + (int)offset * 2), AngleXY, sprite, GameDefine.GetColor(BuildinObj.Color), rect, paintType);
								}
							}
						}
						// Every matching step in every polygon draws a piece, and PaintElem is not
						// called.
						return;
					}
					foreach (Area item in areaPoly.AreaPolys)
					{
						Area_poly subPoly = (Area_poly)item;
						for (int l = 0; l < subPoly.yNum; l++)
						{
							if (subPoly.Ys[l] >= spritePos.y + treeElem.OffsetXY.y)
							{
								startIndex = l;
								break;
							}
						}
						for (int m = startIndex + 1; m < subPoly.yNum; m++)
						{
							if ((!(subPoly.Ys[m] > endPos.y) && subPoly.Ys[m - 1] < endPos.y) || subPoly.Ys[m] > endPos.y)
							{
								continue;
							}
							lineX = subPoly.Xs[m - 1] + 0f;
							if (!subPoly.LineLimit[m - 1])
							{
								lineX = sideFlag switch
								{
									0 => lineX + ((endPos.y < subPoly.Ys[m - 1] + subPoly.YFix[0] + 0.5f) ? subPoly.XLeftFix[0] : ((endPos.y < subPoly.Ys[m - 1] + subPoly.YFix[1] + 0.5f) ? subPoly.XLeftFix[1] : subPoly.XLeftFix[2])), 
									2 => lineX + ((endPos.y < subPoly.Ys[m - 1] + subPoly.YFix[0] + 0.5f) ? subPoly.XRightFix[0] : ((endPos.y < subPoly.Ys[m - 1] + subPoly.YFix[1] + 0.5f) ? subPoly.XRightFix[1] : subPoly.XRightFix[2])), 
									_ => lineX + subPoly.TreeFix, 
								};
								if (cutState == -1)
								{
									cutState = (subPoly.CutTree ? 1 : 2);
								}
							}
							sideFlag = 0;
							// The side is discarded here, so sideFlag stays 0: there is no
							// sideways shift, and only left fixes apply.
							treeElem.RangeInArea_poly = subPoly.IsInArea(new GameLogicPoint((int)lineX, endPos.y), out _);
							// Only the first matching step per polygon counts, and it draws only
							// if cutState, possibly fixed in an earlier polygon, is 1.
							if (cutState != 1)
							{
								break;
							}
							sprite = GResources.GetSprite(ISPosition);
							if (sprite != null)
							{
								offset = (treeElem.Size.x >> 1) - ((treeElem.ValidRightArea - treeElem.ValidLeftArea) >> 1);
								int shiftX = sideFlag switch
								{
									0 => 0, 
									2 => (int)(0f - offset), 
									_ => (int)offset, 
								};
								if (endPos.y - (int)lineX > 0)
								{
									RenderManager.PaintAnObject(endPos.x + shiftX, endPos.y - (int)(offset * 0.2f), new GameLogicPoint(-treeElem.GetPosX() + (int)offset * 2, -treeElem.GetPosY() + (int)offset * 2), AngleXY, sprite, GameDefine.GetColor(BuildinObj.Color), rect, paintType);
								}
								else
								{
									RenderManager.PaintAnObject(endPos.x + shiftX, endPos.y, new GameLogicPoint(-treeElem.GetPosX() + (int)offset * 2, -treeElem.GetPosY() + (int)offset * 2), AngleXY, sprite, GameDefine.GetColor(BuildinObj.Color), rect, paintType);
								}
							}
							break;
						}
					}
					return;
				}
			}
			// Also reached when ISPosition > 0 but the shadow test fails, scaling the OffsetXY set
			// just above: 100 with proportion 0.5 becomes 50. Without a shadow nothing set it, so it
			// is not scaled again on every paint.
			if (ISPosition > 0)
			{
				treeElem.OffsetXY = new GameLogicPoint((int)(treeElem.OffsetXY.x * treeElem.NodicalProportion), (int)(treeElem.OffsetXY.y * treeElem.NodicalProportion));
			}
			treeElem.PaintElem();
		}
	}
}
