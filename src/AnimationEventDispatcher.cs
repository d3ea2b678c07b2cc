using System;
using UnityEngine;
using XLua;

[Serializable]
[RequireComponent(typeof(Animator), typeof(Animation))]
public class AnimationEventDispatcher : MonoBehaviour
{
    private LuaFunction callback;

    /// <summary>
    /// Animation events call these by method name, so renaming one breaks every clip that
    /// references it.
    /// </summary>
    public void OnAnimationEventWithString(string str)
    {
        
    }

    public void OnAnimationEventWithInt(int integer)
    {
        
    }

    public void OnAnimationEventWithFloat(float number)
    {
        
    }

    public void BindEvent(LuaFunction callback)
    {
       
    }

    public void RemoveEvent()
    {
        
    }

    private void OnDestroy()
    {
        
    }
}
