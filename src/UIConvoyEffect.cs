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
    }

    public void Light()
    {
    }

    public void LightPassby(GameObject target)
    {
    }

    public void Select(GameObject target, int nLevel)
    {
    }
}
