using UnityEngine;

/// <summary>
/// A top-to-bottom colour gradient over a text's own colour, as UITitle sets it.
/// </summary>
public class UIGradient : MonoBehaviour
{
	public Color topColor = Color.white;

	public Color bottomColor = Color.white;
}
