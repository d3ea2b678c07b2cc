/*
 * Resets the icon's RectTransform rotation to identity each time the component is disabled.
 */
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using XLua;


public class UIHudIconEffect:MonoBehaviour
{
    private void OnDisable()
    {
        var axTrans = this.GetComponent<RectTransform>();
        axTrans.rotation = Quaternion.identity;
    }
}
