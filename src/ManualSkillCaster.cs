/*
 * Drives an on-screen skill aim. It treats transform positions as screen pixels and compares them
 * directly with touch positions. OpenManualSkillCaster takes the touch nearest this button as the
 * aiming finger. While that finger is down, Update keeps a marker within the radius and turns the
 * marker's offset into a direction. For Aoe skills it also turns the drag into a 0–1 reach. When
 * the finger lifts, the Lua table given to OnLuaCreate is called with whether to cast.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

public class ManualSkillCaster : MonoBehaviour
{
	public bool holding;

	public Transform[] debugPos;

	public Transform btnCancer;

	private Rect btnCancerRect;

	private Camera _camera;

	public CanvasScaler scaler;

	private Vector3 btnCancerScaleBig;

	private Vector3 btnCancerScaleNormal;

	public float CasterRadius;

	private float WorldRadius;

	private bool isActivation;

	private float activationDis;

	public float touchDistance;

	public float scaleFactor;

	private int nValidTouchID;

	private GameObject btnTarget;

	private LuaTable m_luaObject;

	private LuaFunction m_luaCB;

	private bool bOnCancerBtn;

	public SkillCaster.SkillCasterType type;

	private float dirDegree;

	// The drag's reach in screen pixels: the radius set for the reference resolution, scaled.
	private float GetFixedRadius()
	{
		// Example: a radius of 100 with scaleFactor 1.5 gives 150. A scaleFactor of 0 or below
		// leaves 100.
		return CasterRadius * (scaleFactor > 0f ? scaleFactor : 1f);
	}

	private void Awake()
	{
		_camera = Camera.main;
		// A value of -1 means no aiming finger. Finger ids are never negative, which is why the
		// test at the end of OpenManualSkillCaster is >= 0.
		nValidTouchID = -1;
		if (btnCancer != null)
		{
			btnCancerScaleNormal = btnCancer.localScale;
			btnCancerScaleBig = btnCancerScaleNormal * 1.2f;
		}
	}

	// While held: the finger aims; once lifted, the skill is cast, or cancelled over the cancel button.
	private void Update()
	{
		if (!holding)
		{
			return;
		}
		if (!GetValidTouch())
		{
			holding = false;
			nValidTouchID = -1;
			// Casting requires that the drag passed activationDis at some point while held and
			// that the finger was not over the cancel button on the last frame it was tracked.
			bool bCast = !bOnCancerBtn && isActivation;
			if (btnCancer != null)
			{
				btnCancer.localScale = btnCancerScaleNormal;
			}
			if (m_luaCB != null)
			{
				m_luaCB.Call(m_luaObject, bCast);
			}
			return;
		}
		Vector3 touchPos = GetTouchPosByFingerID();
		UpdateDebugDot(0, touchPos);
		Vector2 offset = (Vector2)touchPos - (Vector2)transform.position;
		// Capped at the radius, so dragging farther does not extend the reach.
		touchDistance = Mathf.Min(offset.magnitude, GetFixedRadius());
		if (!isActivation && offset.magnitude > activationDis)
		{
			isActivation = true;
		}
		if (type == SkillCaster.SkillCasterType.Aoe)
		{
			UpdateAoe();
		}
		else
		{
			UpdateDir();
		}
		// Tested against the rect captured when aiming opened.
		bOnCancerBtn = btnCancer != null && btnCancerRect.Contains(touchPos);
		if (btnCancer != null)
		{
			btnCancer.localScale = bOnCancerBtn ? btnCancerScaleBig : btnCancerScaleNormal;
		}
	}

	// The aim marker follows the finger within the radius.
	private void UpdateDot()
	{
		Vector2 offset = GetTouchPosByFingerID() - (Vector2)transform.position;
		if (offset.magnitude > GetFixedRadius())
		{
			// Example: with radius 150, an offset of (300, 0) becomes (150, 0).
			offset = offset.normalized * GetFixedRadius();
		}
		btnTarget.transform.position = transform.position + new Vector3(offset.x, offset.y, 0f);
		UpdateDebugDot(1, btnTarget.transform.position);
	}

	// Degrees counterclockwise from the right, 0 to 360.
	private void UpdateCastingDir()
	{
		Vector2 offset = (Vector2)btnTarget.transform.position - (Vector2)transform.position;
		// A zero offset keeps the previous direction, such as the one set by SetTarget when aiming
		// opens. Example: an offset of (0, -10) gives -90, which becomes 270.
		if (offset.sqrMagnitude > 0f)
		{
			dirDegree = Mathf.Atan2(offset.y, offset.x) * Mathf.Rad2Deg;
			if (dirDegree < 0f)
			{
				dirDegree += 360f;
			}
		}
	}

	// How far into its range the area lands, 0 to 1.
	private void UpdateCastingAoe()
	{
		float radius = GetFixedRadius();
		// Example: a touchDistance of 75 with radius 150 gives 0.5.
		WorldRadius = radius > 0f ? touchDistance / radius : 0f;
	}

	private void UpdateAoe()
	{
		UpdateDot();
		UpdateCastingDir();
		UpdateCastingAoe();
	}

	private void UpdateDir()
	{
		UpdateDot();
		UpdateCastingDir();
	}

	private void OnEnable()
	{
		// Enabling or disabling drops any aim in progress without calling the Lua callback.
		holding = false;
		nValidTouchID = -1;
	}

	private void OnDisable()
	{
		holding = false;
		nValidTouchID = -1;
	}

	// The Lua side's table; its OnManualCast(self, bCast) is told how the aiming ended.
	public void OnLuaCreate(LuaTable lua)
	{
		m_luaObject = lua;
		// Looked up once. If the table has no such function, the callback stays null and Update
		// skips the call.
		m_luaCB = lua.Get<LuaFunction>("OnManualCast");
	}

	// The finger that pressed: the touch nearest the skill button.
	private void FindNearestTouch()
	{
		nValidTouchID = -1;
		float fNearest = float.MaxValue;
		foreach (Touch touch in Input.touches)
		{
			// Every current touch is considered whatever its phase. With no touches, the id stays
			// -1.
			float fDistance = (touch.position - (Vector2)transform.position).magnitude;
			if (fDistance < fNearest)
			{
				fNearest = fDistance;
				nValidTouchID = touch.fingerId;
			}
		}
	}

	private Vector2 GetTouchPosByFingerID()
	{
		for (int i = 0; i < Input.touches.Length; i++)
		{
			Touch touch = Input.touches[i];
			if (touch.fingerId == this.nValidTouchID)
			{
				return touch.position;
			}
		}
		// If the finger has gone, the id is cleared and (0, 0) is returned. Update then ends the
		// hold on its next check.
		this.nValidTouchID = -1;
		return default(Vector2);
	}

	// The pressing finger is still down.
	private bool GetValidTouch()
	{
		foreach (Touch touch in Input.touches)
		{
			if (touch.fingerId == nValidTouchID)
			{
				// A touch that ends or is cancelled counts as lifted in that same frame.
				return touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled;
			}
		}
		return false;
	}

	private void UpdateDebugDot(int idx, Vector3 TouchPos)
	{
		if (debugPos != null && idx < debugPos.Length && debugPos[idx] != null)
		{
			debugPos[idx].position = TouchPos;
		}
	}

	// The skill button was pressed: aim with its finger, the marker starting on the button.
	public void OpenManualSkillCaster(GameObject target, SkillCaster.SkillCasterType _type, int nNpcID)
	{
		btnTarget = target;
		type = _type;
		// The marker starts on the button, giving a zero offset. The direction therefore stays at
		// 0, or at the direction toward the target from SetTarget, until the finger moves.
		btnTarget.transform.position = transform.position;
		dirDegree = 0f;
		touchDistance = 0f;
		isActivation = false;
		bOnCancerBtn = false;
		RectTransform cancelRect = btnCancer as RectTransform;
		if (cancelRect != null)
		{
			Vector2 size = cancelRect.rect.size;
			// The rect is centred on the cancel button's position and sized by its rect size.
			btnCancerRect = new Rect((Vector2)btnCancer.position - size / 2f, size);
		}
		SetTarget(nNpcID);
		FindNearestTouch();
		// If no finger is down, holding stays false, and Update does nothing, so no callback is
		// made.
		holding = nValidTouchID >= 0;
	}

	public void CloseManualSkillCaster(int nSkillIdx)
	{
		holding = false;
		nValidTouchID = -1;
		if (btnCancer != null)
		{
			btnCancer.localScale = btnCancerScaleNormal;
		}
	}

	public void SetRadius(float pixelRadius)
	{
		CasterRadius = pixelRadius;
	}

	// A locked target: the aim starts toward it from the player's NPC, on the map's x/z plane.
	public void SetTarget(int nNpcID)
	{
		Npc target = NpcManager.Instance.GetNpc(nNpcID);
		Npc me = NpcManager.MyNpc;
		if (target != null && me != null && target != me)
		{
			Vector3 offset = target.transform.position - me.transform.position;
			// Example: a target 5 units toward -z gives -90, which becomes 270.
			dirDegree = Mathf.Atan2(offset.z, offset.x) * Mathf.Rad2Deg;
			if (dirDegree < 0f)
			{
				dirDegree += 360f;
			}
		}
	}

	public void GetCastingPos(out int x, out int y)
	{
		// Truncated to whole pixels and clamped to the screen.
		x = Mathf.Clamp((int)this.btnTarget.transform.position.x, 0, Screen.width);
		y = Mathf.Clamp((int)this.btnTarget.transform.position.y, 0, Screen.height);
	}

	public void GetCastingDir(out int x)
	{
		// Truncated to whole degrees, so 359.7 gives 359.
		x = (int)((this.dirDegree > 360f) ? (this.dirDegree - 360f) : this.dirDegree);
	}
}
