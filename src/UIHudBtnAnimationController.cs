/*
 * Freezes and resumes a button's Animator by changing its playback speed.
 */
using UnityEngine;



/*
 * 此脚本用于按钮动画的播放和停止
 */
public class UIHudBtnAnimationController : MonoBehaviour
{
    //挂载此脚本的物体的动画组件
    public Animator animator;

   
    //动画状态名称
    public string aniStateName;



    public void StopAni()          //停播当前动画
    {
        // Rewinding to the state's first frame on layer 0 before freezing makes PlayAni restart it
        // from the beginning.
        animator.Play(aniStateName, 0, 0);
        animator.speed = 0;

    }

    public void PlayAni()          //播放动画
    {
        animator.speed = 1;
    }
}
