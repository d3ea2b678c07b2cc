/*
 * Extends EventTrigger to turn each UI event into a call on a public delegate field, passing the
 * listener's GameObject and the event data. Get returns the listener already on a GameObject or
 * adds one, so callers can attach handlers from code. When m_recurseUpHierarchy is set, drag
 * events are also passed on to the parent chain. Pointer-down and pointer-up track a press, which
 * lets Update fire Press every frame while the pointer is held. A list of arbitrary parameters can
 * be stored on the listener for handlers to read back.
 */
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using Il2CppDummyDll;
using UnityEngine;
using UnityEngine.EventSystems;

[Token(Token = "0x20001FD")]
public class UIEventListener : EventTrigger
{
	[Token(Token = "0x20001FE")]
	public delegate void VoidDelegate(GameObject go);

	[Token(Token = "0x20001FF")]
	public delegate void BaseEventDataDelegate(GameObject go, BaseEventData data);

	[Token(Token = "0x2000200")]
	public delegate void PointerEventDataDelegate(GameObject go, PointerEventData data);

	[Token(Token = "0x2000201")]
	public delegate void AxisEventDataDelegate(GameObject go, AxisEventData data);

	/// <summary>
	/// Each handler is a plain public delegate field. Assigning with = replaces earlier handlers,
	/// += chains them, and a field left null makes its event do nothing.
	/// </summary>
	[Token(Token = "0x4000A85")]
	[FieldOffset(Offset = "0x20")]
	public PointerEventDataDelegate BeginDrag;

	[Token(Token = "0x4000A86")]
	[FieldOffset(Offset = "0x28")]
	public PointerEventDataDelegate Drag;

	[Token(Token = "0x4000A87")]
	[FieldOffset(Offset = "0x30")]
	public PointerEventDataDelegate EndDrag;

	[Token(Token = "0x4000A88")]
	[FieldOffset(Offset = "0x38")]
	public AxisEventDataDelegate Move;

	[Token(Token = "0x4000A89")]
	[FieldOffset(Offset = "0x40")]
	public PointerEventDataDelegate PointerDown;

	[Token(Token = "0x4000A8A")]
	[FieldOffset(Offset = "0x48")]
	public PointerEventDataDelegate PointerEnter;

	[Token(Token = "0x4000A8B")]
	[FieldOffset(Offset = "0x50")]
	public PointerEventDataDelegate PointerExit;

	[Token(Token = "0x4000A8C")]
	[FieldOffset(Offset = "0x58")]
	public PointerEventDataDelegate PointerUp;

	[Token(Token = "0x4000A8D")]
	[FieldOffset(Offset = "0x60")]
	public PointerEventDataDelegate Scroll;

	[Token(Token = "0x4000A8E")]
	[FieldOffset(Offset = "0x68")]
	public PointerEventDataDelegate Click;

	[Token(Token = "0x4000A8F")]
	[FieldOffset(Offset = "0x70")]
	public PointerEventDataDelegate Drop;

	[Token(Token = "0x4000A90")]
	[FieldOffset(Offset = "0x78")]
	public PointerEventDataDelegate InitializePotentialDrag;

	[Token(Token = "0x4000A91")]
	[FieldOffset(Offset = "0x80")]
	public PointerEventDataDelegate Press;

	[Token(Token = "0x4000A92")]
	[FieldOffset(Offset = "0x88")]
	public BaseEventDataDelegate Select;

	[Token(Token = "0x4000A93")]
	[FieldOffset(Offset = "0x90")]
	public BaseEventDataDelegate Submit;

	[Token(Token = "0x4000A94")]
	[FieldOffset(Offset = "0x98")]
	public BaseEventDataDelegate Cancel;

	[Token(Token = "0x4000A95")]
	[FieldOffset(Offset = "0xA0")]
	public BaseEventDataDelegate UpdateSelected;

	[Token(Token = "0x4000A96")]
	[FieldOffset(Offset = "0xA8")]
	public BaseEventDataDelegate Deselect;

	/// <summary>
	/// When true, begin-drag, drag and end-drag are passed on to the parent chain after the local
	/// delegate runs. No other event is forwarded.
	/// </summary>
	[Token(Token = "0x4000A97")]
	[FieldOffset(Offset = "0xB0")]
	public bool m_recurseUpHierarchy;

	/// <summary>
	/// Holds the event data from the last pointer-down, and each Press call reuses it until
	/// pointer-up clears it.
	/// </summary>
	[Token(Token = "0x4000A98")]
	[FieldOffset(Offset = "0xB8")]
	private PointerEventData pressData;

	[Token(Token = "0x4000A99")]
	[FieldOffset(Offset = "0xC0")]
	private bool isPressed;

	/// <summary>
	/// Stays null until the first AddParam call creates it, so every reader checks for null first.
	/// </summary>
	[Token(Token = "0x4000A9A")]
	[FieldOffset(Offset = "0xC8")]
	private ArrayList m_paramList;

	[Token(Token = "0x6000CB7")]
	[Address(RVA = "0x6FA8F0", Offset = "0x6F96F0", VA = "0x1806FA8F0")]
	public static UIEventListener Get(GameObject go)
	{
		// Repeated calls on the same object return the same component, so delegates assigned
		// earlier stay in place.
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null)
		{
			listener = go.AddComponent<UIEventListener>();
		}
		return listener;
	}

	[Token(Token = "0x6000CB8")]
	[Address(RVA = "0x6FA9A0", Offset = "0x6F97A0", VA = "0x1806FA9A0", Slot = "34")]
	public override void OnBeginDrag(PointerEventData eventData)
	{
		if (BeginDrag != null)
		{
			BeginDrag(gameObject, eventData);
		}
		// Lets a parent (a scroll view) still get the drag this object takes.
		if (m_recurseUpHierarchy && transform.parent != null)
		{
			// ExecuteHierarchy starts at the parent and runs the handler on the nearest ancestor
			// that implements it, then stops.
			ExecuteEvents.ExecuteHierarchy(transform.parent.gameObject, eventData, ExecuteEvents.beginDragHandler);
		}
	}

	[Token(Token = "0x6000CB9")]
	[Address(RVA = "0x6FAB50", Offset = "0x6F9950", VA = "0x1806FAB50", Slot = "23")]
	public override void OnDrag(PointerEventData eventData)
	{
		if (Drag != null)
		{
			Drag(gameObject, eventData);
		}
		if (m_recurseUpHierarchy && transform.parent != null)
		{
			ExecuteEvents.ExecuteHierarchy(transform.parent.gameObject, eventData, ExecuteEvents.dragHandler);
		}
	}

	[Token(Token = "0x6000CBA")]
	[Address(RVA = "0x6FACC0", Offset = "0x6F9AC0", VA = "0x1806FACC0", Slot = "35")]
	public override void OnEndDrag(PointerEventData eventData)
	{
		if (EndDrag != null)
		{
			EndDrag(gameObject, eventData);
		}
		if (m_recurseUpHierarchy && transform.parent != null)
		{
			ExecuteEvents.ExecuteHierarchy(transform.parent.gameObject, eventData, ExecuteEvents.endDragHandler);
		}
	}

	[Token(Token = "0x6000CBB")]
	[Address(RVA = "0x6FAE30", Offset = "0x6F9C30", VA = "0x1806FAE30", Slot = "31")]
	public override void OnMove(AxisEventData eventData)
	{
		if (Move != null)
		{
			Move(gameObject, eventData);
		}
	}

	[Token(Token = "0x6000CBC")]
	[Address(RVA = "0x6FAEB0", Offset = "0x6F9CB0", VA = "0x1806FAEB0", Slot = "25")]
	public override void OnPointerDown(PointerEventData eventData)
	{
		// The press state is stored before PointerDown runs, and Update passes this same data to
		// Press on every frame the pointer stays down.
		isPressed = true;
		pressData = eventData;
		if (PointerDown != null)
		{
			PointerDown(gameObject, eventData);
		}
	}

	[Token(Token = "0x6000CBD")]
	[Address(RVA = "0x6FAFE0", Offset = "0x6F9DE0", VA = "0x1806FAFE0", Slot = "21")]
	public override void OnPointerEnter(PointerEventData eventData)
	{
		if (PointerEnter != null)
		{
			PointerEnter(gameObject, eventData);
		}
	}

	[Token(Token = "0x6000CBE")]
	[Address(RVA = "0x6FB020", Offset = "0x6F9E20", VA = "0x1806FB020", Slot = "22")]
	public override void OnPointerExit(PointerEventData eventData)
	{
		if (PointerExit != null)
		{
			PointerExit(gameObject, eventData);
		}
	}

	[Token(Token = "0x6000CBF")]
	[Address(RVA = "0x6FB060", Offset = "0x6F9E60", VA = "0x1806FB060", Slot = "26")]
	public override void OnPointerUp(PointerEventData eventData)
	{
		// Clearing the press state here ends the Press calls made from Update.
		isPressed = false;
		pressData = null;
		if (PointerUp != null)
		{
			PointerUp(gameObject, eventData);
		}
	}

	[Token(Token = "0x6000CC0")]
	[Address(RVA = "0x6FB190", Offset = "0x6F9F90", VA = "0x1806FB190", Slot = "30")]
	public override void OnScroll(PointerEventData eventData)
	{
		if (Scroll != null)
		{
			Scroll(gameObject, eventData);
		}
	}

	[Token(Token = "0x6000CC1")]
	[Address(RVA = "0x6FB1D0", Offset = "0x6F9FD0", VA = "0x1806FB1D0", Slot = "28")]
	public override void OnSelect(BaseEventData eventData)
	{
		if (Select != null)
		{
			Select(gameObject, eventData);
		}
	}

	[Token(Token = "0x6000CC2")]
	[Address(RVA = "0x6FB210", Offset = "0x6FA010", VA = "0x1806FB210", Slot = "36")]
	public override void OnSubmit(BaseEventData eventData)
	{
		if (Submit != null)
		{
			Submit(gameObject, eventData);
		}
	}

	[Token(Token = "0x6000CC3")]
	[Address(RVA = "0x6FAAD0", Offset = "0x6F98D0", VA = "0x1806FAAD0", Slot = "37")]
	public override void OnCancel(BaseEventData eventData)
	{
		if (Cancel != null)
		{
			Cancel(gameObject, eventData);
		}
	}

	[Token(Token = "0x6000CC4")]
	[Address(RVA = "0x6FADF0", Offset = "0x6F9BF0", VA = "0x1806FADF0", Slot = "33")]
	public override void OnInitializePotentialDrag(PointerEventData eventData)
	{
		if (InitializePotentialDrag != null)
		{
			InitializePotentialDrag(gameObject, eventData);
		}
	}

	[Token(Token = "0x6000CC5")]
	[Address(RVA = "0x6FB250", Offset = "0x6FA050", VA = "0x1806FB250", Slot = "32")]
	public override void OnUpdateSelected(BaseEventData eventData)
	{
		if (UpdateSelected != null)
		{
			UpdateSelected(gameObject, eventData);
		}
	}

	[Token(Token = "0x6000CC6")]
	[Address(RVA = "0x6FAB10", Offset = "0x6F9910", VA = "0x1806FAB10", Slot = "29")]
	public override void OnDeselect(BaseEventData eventData)
	{
		if (Deselect != null)
		{
			Deselect(gameObject, eventData);
		}
	}

	[Token(Token = "0x6000CC7")]
	[Address(RVA = "0x6FAE70", Offset = "0x6F9C70", VA = "0x1806FAE70", Slot = "27")]
	public override void OnPointerClick(PointerEventData eventData)
	{
		if (Click != null)
		{
			Click(gameObject, eventData);
		}
	}

	[Token(Token = "0x6000CC8")]
	[Address(RVA = "0x6FAC80", Offset = "0x6F9A80", VA = "0x1806FAC80", Slot = "24")]
	public override void OnDrop(PointerEventData eventData)
	{
		if (Drop != null)
		{
			Drop(gameObject, eventData);
		}
	}

	[Token(Token = "0x6000CC9")]
	[Address(RVA = "0x6FA780", Offset = "0x6F9580", VA = "0x1806FA780")]
	public void AddParam(params object[] args)
	{
		// The list is created lazily, so a listener that never stores parameters never allocates
		// one.
		if (m_paramList == null)
		{
			m_paramList = new ArrayList();
		}
		// Arguments are appended in order, so indexes run across calls: AddParam(a, b) followed by
		// AddParam(c) gives indexes 0, 1 and 2. Duplicate values are kept.
		m_paramList.AddRange(args);
	}

	[Token(Token = "0x6000CCA")]
	[Address(RVA = "0x6FA870", Offset = "0x6F9670", VA = "0x1806FA870")]
	public object GetParam(int index)
	{
		// A missing list or an out-of-range index returns null instead of throwing, so a null
		// result can mean either no entry or a stored null.
		if (m_paramList == null || index < 0 || index >= m_paramList.Count)
		{
			return null;
		}
		return m_paramList[index];
	}

	[Token(Token = "0x6000CCB")]
	[Address(RVA = "0x6FA840", Offset = "0x6F9640", VA = "0x1806FA840")]
	public object[] GetParamList()
	{
		// ToArray returns a new array, so changing the result leaves the stored list untouched.
		// With nothing stored, the result is an empty array.
		return m_paramList != null ? m_paramList.ToArray() : new object[0];
	}

	[Token(Token = "0x6000CCC")]
	[Address(RVA = "0x6FA810", Offset = "0x6F9610", VA = "0x1806FA810")]
	public void ClearParam()
	{
		if (m_paramList != null)
		{
			// Clear keeps the list object, so a later AddParam reuses it.
			m_paramList.Clear();
		}
	}

	[Token(Token = "0x6000CCD")]
	[Address(RVA = "0x6FB290", Offset = "0x6FA090", VA = "0x1806FB290")]
	private void Update()
	{
		// Press goes on every frame from pointer-down until pointer-up.
		if (isPressed && Press != null)
		{
			// Press always receives the pointer-down event data, not fresh data for the current
			// frame.
			Press(gameObject, pressData);
		}
	}

	[Token(Token = "0x6000CCE")]
	[Address(RVA = "0x6FA810", Offset = "0x6F9610", VA = "0x1806FA810")]
	private void OnDestroy()
	{
		ClearParam();
	}
}
