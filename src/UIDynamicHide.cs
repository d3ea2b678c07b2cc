/*
 * Slides a UI panel out of view and back along one of four directions, using two buttons that swap
 * visibility. Start computes the hidden position by offsetting the origin by the panel's full
 * width or height, wires the buttons, and places the panel in its default state. HideObject and
 * ShowObject only swap the buttons and set m_bMoving. Update then reads which button is active to
 * choose the destination and moves the panel at m_fSpeed units per second until it arrives. Awake
 * must fill m_nDir before Start indexes it.
 */
using System.Diagnostics.CodeAnalysis;
using Il2CppDummyDll;
using UnityEngine;

[Token(Token = "0x20001FB")]
public class UIDynamicHide : MonoBehaviour
{
	[Token(Token = "0x20001FC")]
	public enum DIR
	{
		[Token(Token = "0x4000A81")]
		UP,
		[Token(Token = "0x4000A82")]
		DOWN,
		[Token(Token = "0x4000A83")]
		LEFT,
		[Token(Token = "0x4000A84")]
		RIGHT
	}

	[Token(Token = "0x4000A74")]
	[FieldOffset(Offset = "0x18")]
	public DIR m_dir;

	[Token(Token = "0x4000A75")]
	[FieldOffset(Offset = "0x20")]
	public RectTransform rootFrame;

	[Token(Token = "0x4000A76")]
	[FieldOffset(Offset = "0x28")]
	public GameObject m_btnHide;

	[Token(Token = "0x4000A77")]
	[FieldOffset(Offset = "0x30")]
	public GameObject m_btnShow;

	[Token(Token = "0x4000A78")]
	[FieldOffset(Offset = "0x38")]
	public bool m_OpenByDefault;

	[Token(Token = "0x4000A79")]
	[FieldOffset(Offset = "0x3C")]
	public float m_fSpeed;

	[Token(Token = "0x4000A7A")]
	[FieldOffset(Offset = "0x40")]
	public Vector3 m_OriginPos;

	[Token(Token = "0x4000A7B")]
	[FieldOffset(Offset = "0x4C")]
	public Vector3 m_TargetPos;

	[Token(Token = "0x4000A7C")]
	[FieldOffset(Offset = "0x58")]
	private bool m_bMoving;

	[Token(Token = "0x4000A7D")]
	[FieldOffset(Offset = "0x60")]
	private int[][] m_nDir;

	[Token(Token = "0x4000A7E")]
	[FieldOffset(Offset = "0x68")]
	private UIButtonSound _hideSound;

	[Token(Token = "0x4000A7F")]
	[FieldOffset(Offset = "0x70")]
	private UIButtonSound _showSound;

	[Token(Token = "0x6000CB1")]
	[Address(RVA = "0x6F9BB0", Offset = "0x6F89B0", VA = "0x1806F9BB0")]
	private void Awake()
	{
		// Rows follow the DIR order UP, DOWN, LEFT, RIGHT and give the x and y sign of the slide.
		m_nDir = new int[][] { new int[] { 0, 1 }, new int[] { 0, -1 }, new int[] { -1, 0 }, new int[] { 1, 0 } };
	}

	[Token(Token = "0x6000CB2")]
	[Address(RVA = "0x6FA180", Offset = "0x6F8F80", VA = "0x1806FA180")]
	private void Start()
	{
		// The frame hides by sliding its own size along m_dir.
		m_OriginPos = rootFrame.localPosition;
		Vector2 size = rootFrame.rect.size;
		// Example: with LEFT, a 300x200 rect and origin (0,0,0), the row is {-1, 0}, so the target
		// is (-300, 0, 0).
		m_TargetPos = m_OriginPos + new Vector3(m_nDir[(int)m_dir][0] * size.x, m_nDir[(int)m_dir][1] * size.y, 0f);
		m_btnHide.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(HideObject);
		m_btnShow.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(ShowObject);
		m_btnHide.SetActive(m_OpenByDefault);
		m_btnShow.SetActive(!m_OpenByDefault);
		rootFrame.localPosition = m_OpenByDefault ? m_OriginPos : m_TargetPos;
	}

	[Token(Token = "0x6000CB3")]
	[Address(RVA = "0x6FA3E0", Offset = "0x6F91E0", VA = "0x1806FA3E0")]
	private void Update()
	{
		if (!m_bMoving)
		{
			return;
		}
		// Shown is where the hide button is.
		Vector3 to = (m_btnHide.activeSelf ? m_OriginPos : m_TargetPos) - rootFrame.localPosition;
		float step = m_fSpeed * Time.deltaTime;
		// Snapping once the remaining distance fits in one step lands exactly on the target
		// instead of overshooting. At speed 1000 and 0.016 s a step is 16 units, so 10 units left
		// snaps in one frame.
		if (to.magnitude <= step)
		{
			rootFrame.localPosition += to;
			m_bMoving = false;
		}
		else
		{
			rootFrame.localPosition += to.normalized * step;
		}
	}

	[Token(Token = "0x6000CB4")]
	[Address(RVA = "0x6F9C20", Offset = "0x6F8A20", VA = "0x1806F9C20")]
	public void HideObject()
	{
		m_btnHide.SetActive(false);
		m_btnShow.SetActive(true);
		// Calling this mid-slide simply reverses the motion, because Update recomputes the
		// destination from the buttons every frame.
		m_bMoving = true;
	}

	[Token(Token = "0x6000CB5")]
	[Address(RVA = "0x6F9FB0", Offset = "0x6F8DB0", VA = "0x1806F9FB0")]
	public void ShowObject()
	{
		m_btnShow.SetActive(false);
		m_btnHide.SetActive(true);
		m_bMoving = true;
	}
}
