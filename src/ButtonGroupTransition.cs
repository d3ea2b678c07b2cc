using UnityEngine;
using UnityEngine.UI;

public class ButtonGroupTransition : MonoBehaviour
{
    /// <summary>
    /// Serializable lets Unity save these nested groups and show the arrays in the Inspector.
    /// </summary>
    [System.Serializable]
    public class TextGroup
    {
        public Text text;

        public Color FontNormalColor;
        public Color FontSelectedColor;
        public void OnSelected()
        {
            
        }

        public void OnUnSelected()
        {
            
        }
    }
    
    /// <summary>
    /// Unity stores enum fields as their integer value, so reordering or inserting members changes
    /// saved selections.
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
            
        }

        public void OnUnSelected()
        {
           
        }
    }

    public TextGroup[] text;
    public ImageGroup[] image;

    public void Start()
    {
       
    }

    public void OnSelected()
    {
       
    }

    public void OnUnSelected()
    {
        
    }
}
