using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using XLua;

namespace UnityEngine.UI
{
    /// <summary>
    /// There is no LuaCallCSharp attribute on this class, yet StartAnimation takes a LuaFunction,
    /// so Lua reaches it only through reflection-based access.
    /// </summary>
    public class UIAwardTipsFly : MonoBehaviour
    {
        /// <summary>
        /// These serialized fields are set in the Inspector; times are in seconds.
        /// </summary>
        [SerializeField]
        private Transform endPos;

        [SerializeField]
        private float endScale;

        [SerializeField]
        private AnimationCurve scaleCurve;

        [SerializeField]
        private float stayTime;

        [SerializeField]
        private float gapMoveTime;

        [SerializeField]
        private float deltaReduce;

        [SerializeField]
        private float totalTime;

        [SerializeField]
        private AnimationCurve moveCurve;

        private List<Transform> _items;
        private GridLayoutGroup _gridLayoutGroup;
        private ContentSizeFitter _contentSizeFitter;
        /// <summary>
        /// Holding a LuaFunction keeps the Lua function referenced until it is disposed or
        /// released.
        /// </summary>
        private LuaFunction _finishCallback;
        /// <summary>
        /// Positions are keyed by string, so two items with the same key share one entry.
        /// </summary>
        private Dictionary<string, Vector3> _itemPos;
        private Vector3 _endScaleVector;
        private Vector3 _initScale;

        private float _gapTime;
        private int _awardCount;
        private int _childCount;

        private void OnEnable()
        {
        }

        public void StartAnimation(int count, LuaFunction callback)
        {
        }

        private IEnumerator PlayAnimation()
        {
            return null;
        }

        private void FillItems()
        {
            
        }

        private void OnDisable()
        {
            
        }

        private void OnAnimationFinish()
        {
            
        }
    }
}
