using UnityEngine;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[ExecuteInEditMode]
public class PrefabAnchor : MonoBehaviour
{
	/// <summary>
	/// ExecuteInEditMode makes Awake and Update also run in the editor, not only in play mode.
	/// </summary>
	private void Awake()
	{
	}

	private void Update()
	{
	}

	public void Create()
	{
	}

	public GameObject m_Prefab;

	private GameObject m_Inst;
}
