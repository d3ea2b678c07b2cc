/*
 * Forwards animation events carrying a string, int or float to the single Lua function bound
 * through BindEvent. With no function bound, each event is dropped. The binding is cleared when
 * the object is destroyed.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
[RequireComponent(typeof(Animator), typeof(Animation))]
public class AnimationEventDispatcher : MonoBehaviour
{
    private LuaFunction callback;

    public void OnAnimationEventWithString(string str)
    {
        if (callback != null)
        {
            callback.Call(str);
        }
    }

    public void OnAnimationEventWithInt(int integer)
    {
        if (callback != null)
        {
            callback.Call(integer);
        }
    }

    public void OnAnimationEventWithFloat(float number)
    {
        if (callback != null)
        {
            callback.Call(number);
        }
    }

    // The Lua function the clips' events go to, one at a time.
    public void BindEvent(LuaFunction callback)
    {
        // Binding replaces any earlier function rather than adding to it.
        this.callback = callback;
    }

    public void RemoveEvent()
    {
        callback = null;
    }

    private void OnDestroy()
    {
        RemoveEvent();
    }
}
