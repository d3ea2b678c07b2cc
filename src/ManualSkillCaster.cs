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

	private float GetFixedRadius()
	{
		return 0f;
	}

	private void Awake()
	{
	}

	private void Update()
	{
	}

	private void UpdateDot()
	{
	}

	private void UpdateCastingDir()
	{
	}

	private void UpdateCastingAoe()
	{
	}

	private void UpdateAoe()
	{
	}

	private void UpdateDir()
	{
	}

	private void OnEnable()
	{
	}

	private void OnDisable()
	{
	}

	public void OnLuaCreate(LuaTable lua)
	{
	}

	private void FindNearestTouch()
	{
	}

	/// <summary>
	/// If the tracked finger is no longer down, nValidTouchID becomes -1 and (0,0) is returned.
	/// </summary>
	private Vector2 GetTouchPosByFingerID()
	{
		for (int i = 0; i < Input.touches.Length; i++)
		{
			Touch touch = Input.touches[i];
			bool flag = touch.fingerId == this.nValidTouchID;
			if (flag)
			{
				return touch.position;
			}
		}
		this.nValidTouchID = -1;
		return default(Vector2);
	}

	private bool GetValidTouch()
	{
		return false;
	}

	private void UpdateDebugDot(int idx, Vector3 TouchPos)
	{
	}

	public void OpenManualSkillCaster(GameObject target, SkillCaster.SkillCasterType _type, int nNpcID)
	{
	}

	public void CloseManualSkillCaster(int nSkillIdx)
	{
	}

	public void SetRadius(float pixelRadius)
	{
	}

	public void SetTarget(int nNpcID)
	{
	}

	public void GetCastingPos(out int x, out int y)
	{
		// btnTarget must be set. Its position is truncated to int, then clamped inclusively to the
		// screen, e.g. -12.7 gives 0.
		x = Mathf.Clamp((int)this.btnTarget.transform.position.x, 0, Screen.width);
		y = Mathf.Clamp((int)this.btnTarget.transform.position.y, 0, Screen.height);
	}

	public void GetCastingDir(out int x)
	{
		// Only one turn is removed, so 370 becomes 10 but 360 stays 360. The cast truncates, e.g.
		// 45.9 gives 45.
		x = (int)((this.dirDegree > 360f) ? (this.dirDegree - 360f) : this.dirDegree);
	}
}
