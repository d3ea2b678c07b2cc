using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

namespace Game.UI
{
    public class UICanvasAdjust : MonoBehaviour
    {
        private Canvas _Canvas;
        private CanvasScaler _CanvasScaler;

        void Awake()
        {
            _Canvas = GetComponent<Canvas>();
            _CanvasScaler = GetComponent<CanvasScaler>();
        }

        // Use this for initialization
        void Start()
        {
            if (_CanvasScaler == null)
                return;
            // A screen wider than the design keeps the design's height, a narrower one its width,
            // so the whole design stays on screen.
            Vector2 design = _CanvasScaler.referenceResolution;
            float screenAspect = (float)Screen.width / Screen.height;
            _CanvasScaler.matchWidthOrHeight = screenAspect >= design.x / design.y ? 1f : 0f;
        }
    }
}
