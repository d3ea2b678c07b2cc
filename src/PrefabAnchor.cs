/*
 * Keeps one copy of m_Prefab as a child at this object's local origin, in the editor as well as in
 * play.
 */
using UnityEngine;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[ExecuteInEditMode]
public class PrefabAnchor : MonoBehaviour
{
	private void Awake()
	{
		Create();
	}

	private void Update()
	{
		// The instance stays on the anchor, made again if it went.
		if (m_Inst == null)
			Create();
		else if (m_Inst.transform.localPosition != Vector3.zero)
			m_Inst.transform.localPosition = Vector3.zero;
	}

	public void Create()
	{
		// With no prefab, or with a copy already made, this does nothing, so Awake and Update
		// never make two.
		if (m_Prefab == null || m_Inst != null)
			return;
		m_Inst = Instantiate(m_Prefab, transform, false);
		m_Inst.transform.localPosition = Vector3.zero;
	}

	public GameObject m_Prefab;

	private GameObject m_Inst;
}
