using UnityEngine;
using UnityEngine.UI;

namespace UnityEngine.UI{
    public class UIMapPathLine : MonoBehaviour
    {
        public float rawWidth;
        public float rawHeight;
        /// <summary>
        /// Multiplier from scene units to minimap units, e.g. 0.1 turns 500 into 50.
        /// </summary>
        public float scene2MiniScale;

        public LineRenderer render;
        public Transform mapTrans;
        public void SetMapData(float _rawWidth, float _rawHeight, float _scene2MiniScale)
        {
            rawWidth = _rawWidth;
            rawHeight = _rawHeight;
            scene2MiniScale = _scene2MiniScale;
        }
        private Vector3 ChangeLogicPos2MapPos(Vector3 src)
        {
            // Logic positions start at the map's corner; the minimap is centred on its own origin.
            return new Vector3(src.x * scene2MiniScale - rawWidth * 0.5f, src.y * scene2MiniScale - rawHeight * 0.5f, 0f);
        }
        public void DrawNavigationLine()
        {
            // The path's points are mapTrans's children, placed at their logic positions.
            if (render == null || mapTrans == null)
                return;
            render.positionCount = mapTrans.childCount;
            for (int i = 0; i < mapTrans.childCount; i++)
                render.SetPosition(i, ChangeLogicPos2MapPos(mapTrans.GetChild(i).localPosition));
        }
        /// <summary>
        /// FixedUpdate runs on the physics timestep, not once per rendered frame.
        /// </summary>
        private void FixedUpdate()
        {
            DrawNavigationLine();
        }
    }
}
