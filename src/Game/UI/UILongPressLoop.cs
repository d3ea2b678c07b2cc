/*
 * Repeats a bound Lua function while the pointer stays pressed on this object. A press starts the
 * timer and a release or disable stops it. FixedUpdate advances the timer: after EnterTime it
 * switches to the repeat phase, then calls the function every GapTime. Clearing the function stops
 * the calls without stopping the timer.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using XLua;
namespace Game.UI
{
    public class UILongPressLoop : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        public float EnterTime;
        public float GapTime;
        float _beginTime;
        float _curTime;
        LuaFunction _luaFunction;
        bool _isBegin = false;
        bool _isPress = false;

        public void BindLongPressLoop(LuaFunction funcCall) 
        {
            _luaFunction = funcCall;
        }

        public void SetLongPressLoopTime(float startTime, float gapTime) 
        {
            EnterTime = startTime;
            GapTime = gapTime;
        }

        public void ClearLongPressLoop() 
        {
            _luaFunction = null;
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            StartCount();
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            EndCount();
        }

        /// <summary>
        /// In FixedUpdate Time.deltaTime is the fixed step. Take EnterTime 0.5, GapTime 0.1 and a
        /// 0.02 step. The entry phase ends near 0.5s with no call. The first call comes near 0.6s
        /// and the next ones about every 0.1s after that.
        /// </summary>
        private void CheckLongPress()
        {
            if (_isPress == false)
            {
                return;
            }
            _curTime += Time.deltaTime;
            if (_isBegin)
            {
                if (_curTime - _beginTime >= EnterTime)
                {
                    _isBegin = false;
                    _beginTime = _curTime;
                }
            }
            else
            {
                if ((_curTime - _beginTime) >= GapTime)
                {
                    _beginTime = _curTime;
                    if (_luaFunction != null)
                        _luaFunction.Call();
                }
            }
        }

        /// <summary>
        /// A new press always restarts from the entry delay, even if the previous press had reached
        /// the repeat phase.
        /// </summary>
        void StartCount()
        {
            _isPress = true;
            _curTime = 0;
            _beginTime = 0;
            _isBegin = true;
        }

        void EndCount()
        {
            _isPress = false;
        }

        public void ResetEvent()
        {
            EndCount();
        }

        void Clear()
        {
            _luaFunction = null;
        }

        /// <summary>
        /// Timing runs on the physics step, so the repeat rate is quantised to the fixed timestep.
        /// </summary>
        void FixedUpdate()
        {
            CheckLongPress();
        }

        private void OnDisable()
        {
            EndCount();
        }

        void OnDestroy()
        {
            Clear();
        }
    }
}
