/*
 * Eases its object each frame toward the followed player plus two offsets. SetScroll sets the base
 * offset from the map sprites, and SetPlayer starts the following.
 */
using System.Collections.Generic;
using UnityEngine;

public class SceneScroll : MonoBehaviour
{
	private void Awake()
	{
		this._ScrollTransform = base.transform;
		this.lerpRate = 0.1f;
	}

	public void SetScroll(int nMapTemplateID)
	{
		// With a single map sprite, its key sets the depth offset: key 1 gives z 0, and key 501
		// gives 0.5.
		if (SceneModel.Instance.MapSpriteName.Count == 1)
		{
			foreach (KeyValuePair<int, string> keyValuePair in SceneModel.Instance.MapSpriteName)
			{
				this._BaseOffset.x = 0f;
				this._BaseOffset.y = 0f;
				this._BaseOffset.z = (keyValuePair.Key - 1) / 1000f;
			}
		}
		else
		{
			foreach (KeyValuePair<int, string> keyValuePair in SceneModel.Instance.MapSpriteName)
			{
				if (XScrollData.Instance != null)
				{
					XScrollData.Instance.Get(keyValuePair.Value);
				}
			}
		}
		BaseTools.CallLuaFun<int, bool, bool>(Root.rootLua, "ShowOffsetSlider", 0, false, true);
	}

	/// <summary>
	/// From now on the scroll follows the player; its own sprite renderer shows the map sprite.
	/// </summary>
	public void SetPlayer(Transform player)
	{
		this._PlayerTransform = player;
		this._Render = base.GetComponent<SpriteRenderer>();
		this._Enable = player != null;
	}

	private void LateUpdate()
	{
		if (this._Enable)
		{
			// Each frame covers lerpRate of the remaining gap. With 0.1, a gap of 10 closes by 1,
			// then by 0.9, approaching the target without overshoot.
			Vector3 delta = this._PlayerTransform.position + this._BaseOffset + this._Offset - this._ScrollTransform.position;
			this._ScrollTransform.Translate(delta.x * this.lerpRate, delta.y * this.lerpRate, delta.z * this.lerpRate);
		}
	}

	private void OnDestroy()
	{
		this._Enable = false;
	}

	private void OnSpriteLoaded(Sprite s)
	{
		if (null != s)
		{
			// The sprite is applied only when Root.rootLua exists; _Render is fetched by
			// SetPlayer.
			if (Root.rootLua != null)
			{
				this._Render.sprite = s;
			}
			Debug.Log(string.Concat(new object[]
			{
				"s.border:",
				s.border.y,
				s.border.x,
				s.border.z,
				s.border.w,
				" pivot.normalize:",
				s.pivot.x / s.textureRect.width * 3f,
				s.pivot.y / s.textureRect.height * 3f
			}));
		}
	}

	private Transform _ScrollTransform;

	private Transform _PlayerTransform;

	private SpriteRenderer _Render;

	private bool _Enable;

	public Vector3 _BaseOffset;

	public Vector3 _Offset;

	public float lerpRate;
}
