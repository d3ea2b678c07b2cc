/*
 * Switches a set of texts and images between a normal look and a selected look. Each TextGroup
 * swaps its font color, and each ImageGroup changes color, sprite or visibility according to its
 * ImageTransition. OnSelected and OnUnSelected apply the change to every group in both arrays,
 * skipping an array that is null. Start ties both methods to a Toggle on the same object, if there
 * is one.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonGroupTransition : MonoBehaviour
{
    [System.Serializable]
    public class TextGroup
    {
        public Text text;

        public Color FontNormalColor;
        public Color FontSelectedColor;
        public void OnSelected()
        {
            text.color = FontSelectedColor;
        }

        public void OnUnSelected()
        {
            text.color = FontNormalColor;
        }
    }
    
    /// <summary>
    /// None leaves the image untouched in both states, because neither switch has a case for it.
    /// </summary>
    public enum ImageTransition
    {
        None,
        ColorTint,
        SpriteSwap,
        Visable
    }

    [System.Serializable]
    public class ImageGroup
    {
        public ImageTransition transition;
        public Image image;

        public Color NormalColor;
        public Color SelectedColor;
        
        public Sprite NormalSprite;
        public Sprite SelectedSprite;
        
        public void OnSelected()
        {
            switch (transition)
            {
                case ImageTransition.ColorTint:
                    image.color = SelectedColor;
                    break;
                case ImageTransition.SpriteSwap:
                    image.sprite = SelectedSprite;
                    break;
                // Visable shows the image's whole GameObject when selected and hides it when
                // unselected, so any children of that object follow along.
                case ImageTransition.Visable:
                    image.gameObject.SetActive(true);
                    break;
            }
        }

        public void OnUnSelected()
        {
            switch (transition)
            {
                case ImageTransition.ColorTint:
                    image.color = NormalColor;
                    break;
                case ImageTransition.SpriteSwap:
                    image.sprite = NormalSprite;
                    break;
                case ImageTransition.Visable:
                    image.gameObject.SetActive(false);
                    break;
            }
        }
    }

    public TextGroup[] text;
    public ImageGroup[] image;

    public void Start()
    {
        // Follows the toggle on this object: selected while it is on.
        Toggle toggle = GetComponent<Toggle>();
        if (toggle == null)
        {
            // Without a Toggle nothing is wired up, but OnSelected and OnUnSelected can still be
            // called directly.
            return;
        }
        toggle.onValueChanged.AddListener(isOn =>
        {
            if (isOn)
                OnSelected();
            else
                OnUnSelected();
        });
        // The listener fires only on later changes, so the current state is applied once here to
        // make the looks match the toggle from the start.
        if (toggle.isOn)
            OnSelected();
        else
            OnUnSelected();
    }

    public void OnSelected()
    {
        if (text != null)
        {
            foreach (TextGroup group in text)
                group.OnSelected();
        }
        if (image != null)
        {
            foreach (ImageGroup group in image)
                group.OnSelected();
        }
    }

    public void OnUnSelected()
    {
        if (text != null)
        {
            foreach (TextGroup group in text)
                group.OnUnSelected();
        }
        if (image != null)
        {
            foreach (ImageGroup group in image)
                group.OnUnSelected();
        }
    }
}
