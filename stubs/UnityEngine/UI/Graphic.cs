// Stand-in for the Unity engine (headless): UnityEngine.UI.Graphic, the base of drawn UI elements: a colour, a material and a rectangle the EventSystem hits; nothing is drawn.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public abstract class Graphic : UIBehaviour
	{
		UnityAction m_onDirtyLayout;

		public virtual void SetLayoutDirty()
		{
			m_onDirtyLayout?.Invoke();
		}

		public void RegisterDirtyLayoutCallback(UnityAction action)
		{
			m_onDirtyLayout += action;
		}

		public void UnregisterDirtyLayoutCallback(UnityAction action)
		{
			m_onDirtyLayout -= action;
		}

		public virtual Color color { get; set; } = Color.white;

		static Material s_defaultMaterial;
		Material m_material;

		/// <summary>Unset, the engine's default UI material, one shared by every Graphic.</summary>
		public virtual Material material
		{
			get { return m_material != null ? m_material : s_defaultMaterial ??= new Material(Shader.Find("UI/Default")); }
			set { m_material = value; }
		}

		public bool raycastTarget { get; set; } = true;

		public RectTransform rectTransform
		{
			get { return transform as RectTransform; }
		}

		/// <summary>Headless, no mesh is rebuilt.</summary>
		public virtual void SetAllDirty()
		{
		}

		protected virtual void OnPopulateMesh(VertexHelper vh)
		{
			Rect r = rectTransform.rect;
			vh.Clear();
			vh.AddVert(new Vector3(r.xMin, r.yMin), color, Vector2.zero);
			vh.AddVert(new Vector3(r.xMin, r.yMax), color, Vector2.up);
			vh.AddVert(new Vector3(r.xMax, r.yMax), color, Vector2.one);
			vh.AddVert(new Vector3(r.xMax, r.yMin), color, Vector2.right);
			vh.AddTriangle(0, 1, 2);
			vh.AddTriangle(2, 3, 0);
		}
	}
}
