/*
 * Text that floats from a slot. Awake fills in any missing Text and Animation references. Reset
 * reactivates the object and restarts its animation. LateUpdate pins the object to the slot's
 * world position every frame.
 */
using System.Diagnostics.CodeAnalysis;
using Il2CppDummyDll;
using UnityEngine;
using UnityEngine.UI;

[Token(Token = "0x2000204")]
public class UIFlyText : MonoBehaviour
{
	[Token(Token = "0x4000AA3")]
	[FieldOffset(Offset = "0x18")]
	public Text _text;

	[Token(Token = "0x4000AA4")]
	[FieldOffset(Offset = "0x20")]
	public Animation _animtion;

	[Token(Token = "0x4000AA5")]
	[FieldOffset(Offset = "0x28")]
	public int nIndex;

	[Token(Token = "0x4000AA6")]
	[FieldOffset(Offset = "0x30")]
	public Transform slot;

	[Token(Token = "0x6000CE8")]
	[Address(RVA = "0x2EE150", Offset = "0x2ECF50", VA = "0x1802EE150")]
	private void Awake()
	{
		// Only references left empty are filled: Text is searched for among children, and
		// Animation on this object itself.
		if (this._text == null)
		{
			this._text = this.GetComponentInChildren<Text>();
		}
		if (this._animtion == null)
		{
			this._animtion = this.GetComponent<Animation>();
		}
	}

	[Token(Token = "0x6000CE9")]
	[Address(RVA = "0x6FB4F0", Offset = "0x6FA2F0", VA = "0x1806FB4F0")]
	public void Reset()
	{
		// Shown again at its slot, its float animation from the start.
		this.gameObject.SetActive(true);
		// Calling LateUpdate immediately moves the text to its slot before the next frame renders,
		// so it never appears at its previous spot.
		this.LateUpdate();
		if (this._animtion != null)
		{
			this._animtion.Play();
		}
	}

	[Token(Token = "0x6000CEA")]
	[Address(RVA = "0x6FB440", Offset = "0x6FA240", VA = "0x1806FB440")]
	public void LateUpdate()
	{
		// Follows its slot; the animation floats the text up from there.
		if (this.slot != null)
		{
			this.transform.position = this.slot.position;
		}
	}
}
