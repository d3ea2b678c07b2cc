/*
 * Lets a target RectTransform be dragged inside a set of container rects, with Lua hooks at drag
 * start and end. OnBeginDrag resets the drag state. OnDrag converts the pointer position, finds
 * the first active container around it, and moves the target under the canvas once per drag. It
 * then sets the enabled axes of the target's localPosition from GetPosition. Nothing happens while
 * no target is set, or when the dragged object's name contains "scrollView". OnEndDrag either
 * calls the bound Lua end callback or puts the target back at localPosition zero.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using DG.Tweening;
using UnityEngine.UI;
using System;
using XLua;

namespace Game.UI
{
    public class UIDrag : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
    {
        /// <summary>
        /// Axis switches: OnDrag updates only the localPosition components whose flag is set, so
        /// with both off the target is reparented but never moved.
        /// </summary>
        public bool bMoveX;
        public bool bMoveY;
        private Canvas canvas;
        /// <summary>
        /// Becomes true once the target has been reparented in the current drag, so the reparent
        /// and reorder happen only on the first container hit.
        /// </summary>
        private bool m_bInDrag;
        public RectTransform target = null;
        /// <summary>
        /// Areas the pointer may drag within. FindContainer checks them in list order, so an
        /// earlier entry wins where two overlap.
        /// </summary>
        public List<RectTransform> containers = new List<RectTransform>();
        /// <summary>
        /// Index of the container last found under the pointer, -1 when none.
        /// </summary>
        private int m_nDragIdx;

        /// <summary>
        /// A bound end callback replaces the default reset of the target to the origin in
        /// OnEndDrag.
        /// </summary>
        private XLua.LuaFunction callbackBegin = null;
        private XLua.LuaFunction callbackEnd = null;

        private RenderMode renderMode
        {
            get
            {
                return this.canvas.renderMode;
            }
        }

        public void AddContainers(RectTransform rect)
        {
            this.containers.Add(rect);
        }

        public void SetTarget(RectTransform rect)
        {
            this.target = rect;
        }

        public void BindDragBegin(XLua.LuaFunction callbackBegin)
        {
            this.callbackBegin = callbackBegin;
        }

        public void BindDragEnd(XLua.LuaFunction callbackEnd)
        {
            this.callbackEnd = callbackEnd;
        }

        private void Awake()
        {
            // Uses a Canvas on this object if present, else the nearest one above it. renderMode,
            // GetPosition and OnDrag all read this canvas.
            if (canvas == null)
            {
                canvas = GetComponent<Canvas>();
                if (canvas == null)
                {
                    canvas = GetComponentInParent<Canvas>();
                }
            }
        }

        private void OnEnable()
        {
        }

        /// <summary>
        /// Shifts localPosition for the pivot and then by half the size, toward the lower-left
        /// corner. The size is scaled once by lossyScale, so a 100-wide rect at scale 0.5 gives a
        /// 50-wide Rect.
        /// </summary>
        public Rect GetSpaceRect(RectTransform rect)
        {
            float width = rect.rect.width * rect.transform.lossyScale.x;
            float height = rect.rect.height * rect.transform.lossyScale.y;
            Vector3 scale = rect.transform.lossyScale;
            Vector3 v = rect.transform.localPosition - new Vector3((rect.pivot.x - 0.5f) * width, (rect.pivot.y - 0.5f) * height);
            Vector3 v2 = new Vector3(width / 2, height / 2);
            Vector3 center = v - v2;
            return new Rect(center, new Vector2(width, height));
        }

        private bool IsPointInRectTransform(Vector2 point, RectTransform rect)
        {
            bool result = false;
            Rect canvasRect = GetSpaceRect(rect);

            // Strict comparisons: a point lying exactly on an edge counts as outside the rect.
            if (point.x < canvasRect.xMax && point.x > canvasRect.xMin && point.y < canvasRect.yMax && point.y > canvasRect.yMin)
            {
                result = true;
            }

            return result;
        }

        private Vector3 GetPosition(Vector2 point, RectTransform rect)
        {
            Vector3 posSet = target.localPosition;

            Rect canvasRect = GetSpaceRect(rect);

            // These are the offsets from the point to the rect's top-left and bottom-right
            // corners, each scaled by the canvas's x scale only. The offset whose candidate
            // position has the smaller squared length is subtracted from the target's current
            // localPosition.
            Vector2 topLeftOffset = new Vector2(point.x - canvasRect.xMin, point.y - canvasRect.yMax);
            Vector2 botRightOffset = new Vector2(point.x - canvasRect.xMax, point.y - canvasRect.yMin);

            Vector3 v1 = new Vector3(topLeftOffset.x, topLeftOffset.y) * this.canvas.transform.localScale.x;
            Vector3 v2 = new Vector3(botRightOffset.x, botRightOffset.y) * this.canvas.transform.localScale.x;
            Vector3 disV1 = canvas.transform.position + target.localPosition - v1;
            Vector3 disV2 = canvas.transform.position + target.localPosition - v2;
            if (disV1.sqrMagnitude < disV2.sqrMagnitude)
            {
                posSet = target.localPosition - v1;
            }
            else
            {
                posSet = target.localPosition - v2;
            }

            return posSet;
        }

        private int FindContainer(Vector2 point)
        {
            // Inactive containers are skipped. The method returns the first hit in list order, or
            // -1 when no active container holds the point.
            for (int i = 0; i < containers.Count; i++)
            {
                RectTransform rect = containers[i];
                if (!rect.gameObject.activeInHierarchy)
                {
                    continue;
                }
                if (IsPointInRectTransform(point, rect))
                    return i;
            }
            return -1;
        }


        public void OnBeginDrag(PointerEventData eventData)
        {
            if (this.target == null)
            {
                return;
            }

            if (eventData.pointerDrag != null && eventData.pointerDrag.name.IndexOf("scrollView") != -1)
            {
                return;
            }

            if (this.callbackBegin != null)
            {
                this.callbackBegin.Call();
            }

            // Cleared at every drag start so the first container hit in OnDrag reparents the
            // target again.
            this.m_nDragIdx = -1;
            this.m_bInDrag = false;
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (this.target == null)
            {
                return;
            }

            if (eventData.pointerDrag != null && eventData.pointerDrag.name.IndexOf("scrollView") != -1)
            {
                return;
            }

            // With an end callback bound, the drag state and target position stay as they are and
            // the callback handles them. Otherwise the state is cleared and the target returns to
            // the origin.
            if (this.callbackEnd != null)
            {
                this.callbackEnd.Call();
            }
            else
            {
                m_bInDrag = false;
                m_nDragIdx = -1;
                target.localPosition = new Vector3(0,0,0);
            }
        }

        public void OnDrag(PointerEventData data) 
        {
            if (this.target == null)
            {
                return;
            }

            if (data.pointerDrag != null && data.pointerDrag.name.IndexOf("scrollView") != -1)
            {
                return;
            }

            Vector2 posSet = data.position;
            // In overlay mode the pixel position is mapped to -1..1 around the screen centre. On a
            // 1920-wide screen, x 1440 gives (1440/1920 - 0.5) * 2 = 0.5 and x 0 gives -1. Other
            // modes keep raw pixels.
            if (renderMode == RenderMode.ScreenSpaceOverlay)
            {
                posSet.x = (float)((posSet.x * 1.0 / Screen.width - 0.5) * 2.0);
                posSet.y = (float)((posSet.y * 1.0 / Screen.height - 0.5) * 2.0);
            }

            int findIndex = FindContainer(posSet); //寻找当前面板是否有container包围着当前点的
            if (findIndex != -1)
            {
                m_nDragIdx = findIndex;
                // Moves the target under the canvas and makes it the last sibling so it draws over
                // its siblings.
                if (!m_bInDrag)
                {
                    m_bInDrag = true;
                    target.SetParent(canvas.transform);
                    target.transform.SetAsLastSibling();
                }
                // GetPosition is called separately per axis, so with both flags set the y call
                // already sees the new x in target.localPosition.
                if (bMoveX)
                {
                    target.localPosition = new Vector3(GetPosition(posSet, containers[findIndex]).x, target.localPosition.y, target.localPosition.z);
                }
                if (bMoveY)
                {
                    target.localPosition = new Vector3(target.localPosition.x, GetPosition(posSet, containers[findIndex]).y, target.localPosition.z);
                }
            }
        }

        /// <summary>
        /// Resets the drag state only; the target is neither moved nor reparented.
        /// </summary>
        public void Clear()
        {
            m_bInDrag = false;
            m_nDragIdx = -1;
        }

        void OnDestroy()
        {
            Clear();
        }
    }
}
