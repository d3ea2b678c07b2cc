using UnityEngine.UI;

public class EmojiText : Text
{
}
