/*
 * Plays the Send clip and, when its end event fires, calls the Lua callback once, passing the
 * table given to DoSend.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using XLua;


public class UIRedbagAnim_Send : MonoBehaviour
{
    public void DoSend(LuaFunction func, LuaTable obj)
    {
        onSendCallback = func;
        luaSelf = obj;
        animator.Play("Send", 0, 0f);
    }


    /// <summary>
    /// The send clip's animation event at its end.
    /// </summary>
    public void OnSendAnimationCompleted()
    {
        LuaFunction callback = onSendCallback;
        // Clearing the callback before the call makes a second end event do nothing.
        onSendCallback = null;
        if (callback != null)
        {
            callback.Call(luaSelf);
        }
        luaSelf = null;
    }

    public Animator animator;
    private LuaFunction onSendCallback;
    private LuaTable luaSelf;
}
