using DG.Tweening;
using UnityEngine;

/// <summary>
/// Public fields are serialized, so levelGO and curv are set in the Inspector.
/// </summary>
public class UIConvoyEffect : MonoBehaviour
{
    public GameObject lightChoose;
    public GameObject[] levelGO;
    public AnimationCurve curv;

    public void Fade()
    {
        lightChoose.transform.DOKill();
        lightChoose.SetActive(false);
    }

    public void Light()
    {
        lightChoose.SetActive(true);
    }

    /// <summary>
    /// The light goes over the target: it grows along curv there, then goes out.
    /// </summary>
    public void LightPassby(GameObject target)
    {
        Select(target, -1);
        lightChoose.transform.localScale = Vector3.zero;
        lightChoose.transform.DOScale(Vector3.one, 1f).SetEase(curv).OnComplete(Fade);
    }

    /// <summary>
    /// The light stays on the target, with the mark of its level; nLevel -1 shows none.
    /// </summary>
    public void Select(GameObject target, int nLevel)
    {
        lightChoose.transform.DOKill();
        lightChoose.transform.position = target.transform.position;
        lightChoose.transform.localScale = Vector3.one;
        for (int i = 0; i < levelGO.Length; i++)
        {
            levelGO[i].SetActive(i == nLevel);
        }
        Light();
    }
}
