using UnityEngine;
using UnityEngine.UI;

public class UIProgressTweenAnimation : MonoBehaviour
{
    public AnimationCurve fillCurv;
    public float duration;
    public float endValue;
    public float delay;
    private bool bIsDone;
    public Image image;

    private void PlayerAnim()
    {

    }

    public bool IsDone()
    {

        return false;
    }

    /// <summary>
    /// Runs on every activation, not only the first.
    /// </summary>
    private void OnEnable()
    {
      
    }
}
