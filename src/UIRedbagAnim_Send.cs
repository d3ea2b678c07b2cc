using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using XLua;


public class UIRedbagAnim_Send : MonoBehaviour
{
    public void DoSend(LuaFunction func, LuaTable obj)
    {
  
    }


    public void OnSendAnimationCompleted()
    {

    }

    public Animator animator;
    /// <summary>
    /// LuaFunction and LuaTable keep their Lua references alive until disposed.
    /// </summary>
    private LuaFunction onSendCallback;
    private LuaTable luaSelf;
}
