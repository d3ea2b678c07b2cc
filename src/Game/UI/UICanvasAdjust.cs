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
        }

        // Use this for initialization
        void Start()
        {
        }
    }
}
