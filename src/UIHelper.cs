/*
 * Static UI helpers that bind one click handler per button, set the label text and color of a
 * named child Text, and enable a button while switching its Image between a grayscale material and
 * the default one.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIHelper
{
    public delegate void OnButtonClickDelegate(Button button);
    public static void RegisterButtonClickEvent(Button button, OnButtonClickDelegate handler)
    {
        if (button != null)
        {
            // Clears runtime listeners so repeated registration leaves only this handler;
            // listeners set in the Inspector are not removed.
            button.onClick.RemoveAllListeners();
            button.onClick.AddListener(() =>
            {
                if (handler != null)
                {
                    handler(button);
                }
            });
        }
    }
    
    public static void SetButtonTextAndColor(GameObject obj, string txtContent, Color color, string btnTextName="Text")
    {
        // GetChild tests obj itself and then its descendants; a Text must exist, since the result
        // is used without a null check.
        var text = obj.transform.GetChild<Text>(btnTextName);
        text.text = txtContent;
        text.color = color;
    }
    
    public static void SetButtonText(GameObject obj, string txtContent, string btnTextName="Text")
    {
        var text = obj.transform.GetChild<Text>(btnTextName);
        text.text = txtContent;
    }

    public static void SetButtonEnable(Button button, bool isEnable)
    {
        var _grayMaterial = UtilsHelper.FindShader("Shader Graphs/UIGrayScale");
        // Enabling sets the material to null, which restores the default UI material. Disabling
        // creates a new Material on each call, but only if the shader was found.
        button.gameObject.GetComponent<Image>().material = (isEnable || _grayMaterial == null) ? null : new Material(_grayMaterial);
        button.enabled = isEnable;
    }
}
