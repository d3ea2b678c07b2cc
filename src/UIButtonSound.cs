/*
 * A component that stores click and long-press-end sound IDs and has no behavior.
 */
using UnityEngine;

public class UIButtonSound : MonoBehaviour
{
	public int ClickID;

	public int LongPressEndID;
}
