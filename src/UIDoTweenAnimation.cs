/*
 * Animates a RectTransform through one DOTween sequence. Init records the rect's starting local
 * position and scale, creates a sequence linked to the rect's GameObject, and picks at most one
 * completion action. The DO* helpers build tweeners on that rect that keep its current z. Append,
 * Join and AppendInterval place those tweeners into the sequence. Init must run before any other
 * member, since every other member reads rt or sequence.
 */
using System.Diagnostics.CodeAnalysis;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using Il2CppDummyDll;
using UnityEngine;
using UnityEngine.EventSystems;

[Token(Token = "0x20001F9")]
public class UIDoTweenAnimation : MonoBehaviour
{
	[Token(Token = "0x4000A67")]
	[FieldOffset(Offset = "0x18")]
	private Sequence sequence;

	[Token(Token = "0x4000A68")]
	[FieldOffset(Offset = "0x20")]
	private Vector2 originPos;

	[Token(Token = "0x4000A69")]
	[FieldOffset(Offset = "0x28")]
	private Vector2 originScale;

	[Token(Token = "0x4000A6A")]
	[FieldOffset(Offset = "0x30")]
	private RectTransform rt;

	[Token(Token = "0x6000C99")]
	[Address(RVA = "0x6F92C0", Offset = "0x6F80C0", VA = "0x1806F92C0")]
	public void Init(RectTransform rectTransform, bool isDelete = false, bool isRecover = false, bool isSetNotActive = false)
	{
		rt = rectTransform;
		originPos = rt.localPosition;
		originScale = rt.localScale;
		// SetLink ties the sequence to the rect's GameObject, so destroying that object kills the
		// sequence along with it.
		sequence = DOTween.Sequence().SetLink(rt.gameObject);
		// The flags are tested in order, so only the first true one gets a callback: with isDelete
		// and isRecover both true, only DeleteObj runs on completion.
		if (isDelete)
		{
			sequence.OnComplete(DeleteObj);
		}
		else if (isRecover)
		{
			sequence.OnComplete(Recover);
		}
		else if (isSetNotActive)
		{
			sequence.OnComplete(SetNotActive);
		}
	}

	[Token(Token = "0x6000C9A")]
	[Address(RVA = "0x6F90C0", Offset = "0x6F7EC0", VA = "0x1806F90C0")]
	public Tweener DOLocalMove(float x, float y, float time, float delayTime = 0f)
	{
		// Only this helper takes a delay. The target keeps the rect's current local z, so a 2D
		// move never shifts its depth.
		return rt.DOLocalMove(new Vector3(x, y, rt.localPosition.z), time).SetDelay(delayTime);
	}

	[Token(Token = "0x6000C9B")]
	[Address(RVA = "0x6F91D0", Offset = "0x6F7FD0", VA = "0x1806F91D0")]
	public Tweener DOMove(float x, float y, float time)
	{
		return rt.DOMove(new Vector3(x, y, rt.position.z), time);
	}

	[Token(Token = "0x6000C9C")]
	[Address(RVA = "0x6F9210", Offset = "0x6F8010", VA = "0x1806F9210")]
	public Tweener DOScale(float x, float y, float time)
	{
		return rt.DOScale(new Vector3(x, y, rt.localScale.z), time);
	}

	[Token(Token = "0x6000C9D")]
	[Address(RVA = "0x6F9190", Offset = "0x6F7F90", VA = "0x1806F9190")]
	public Tweener DOLocalRotate(float x, float y, float time)
	{
		return rt.DOLocalRotate(new Vector3(x, y, rt.localEulerAngles.z), time);
	}

	[Token(Token = "0x6000C9E")]
	[Address(RVA = "0x6F90B0", Offset = "0x6F7EB0", VA = "0x1806F90B0")]
	public void Append(Tweener tweener)
	{
		// Append starts the tweener after everything already in the sequence, while Join starts it
		// together with the last appended one.
		sequence.Append(tweener);
	}

	[Token(Token = "0x6000C9F")]
	[Address(RVA = "0x6F94B0", Offset = "0x6F82B0", VA = "0x1806F94B0")]
	public void Join(Tweener tweener)
	{
		sequence.Join(tweener);
	}

	[Token(Token = "0x6000CA0")]
	[Address(RVA = "0x6F90A0", Offset = "0x6F7EA0", VA = "0x1806F90A0")]
	public void AppendInterval(float time)
	{
		sequence.AppendInterval(time);
	}

	[Token(Token = "0x6000CA1")]
	[Address(RVA = "0x6F94C0", Offset = "0x6F82C0", VA = "0x1806F94C0")]
	public void Recover()
	{
		// Restores the x and y saved by Init but keeps the current z, the same rule the DO*
		// helpers follow.
		rt.localPosition = new Vector3(originPos.x, originPos.y, rt.localPosition.z);
		rt.localScale = new Vector3(originScale.x, originScale.y, rt.localScale.z);
	}

	[Token(Token = "0x6000CA2")]
	[Address(RVA = "0x6F9250", Offset = "0x6F8050", VA = "0x1806F9250")]
	public void DeleteObj()
	{
		Object.Destroy(rt.gameObject);
	}

	[Token(Token = "0x6000CA3")]
	[Address(RVA = "0x6F9550", Offset = "0x6F8350", VA = "0x1806F9550")]
	public void SetNotActive()
	{
		rt.gameObject.SetActive(false);
	}
}
