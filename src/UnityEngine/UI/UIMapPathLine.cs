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
        
        }
        private Vector3 ChangeLogicPos2MapPos(Vector3 src)
        {
            return Vector3.zero;
        }
        public void DrawNavigationLine()
        {
        
        }
        /// <summary>
        /// FixedUpdate runs on the physics timestep, not once per rendered frame.
        /// </summary>
        private void FixedUpdate()
        {
            
        }
    }
}
