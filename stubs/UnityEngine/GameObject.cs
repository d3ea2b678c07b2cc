// Stand-in for the Unity engine (headless): GameObject, its components, activation and cloning.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// This class differs from Unity in four ways. AddComponent ignores DisallowMultipleComponent
	/// and RequireComponent's third type. Any tag string is accepted, although Unity throws for one
	/// not defined. Find does not treat a leading slash as the root. Clone remaps references only
	/// in the components' own fields.
	/// </summary>
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_components = new List<Component>();
		internal bool m_activeSelf = true;
		internal bool m_dontDestroyOnLoad;
		internal bool m_isAsset;
		Transform m_transform;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			// A RectTransform asked for at creation takes the Transform's place, as in the engine.
			Type transformType = Array.Find(components, t => t.IsSubclassOf(typeof(Transform)));
			m_transform = transformType == null ? new Transform() : (Transform)Activator.CreateInstance(transformType, true);
			m_transform.Attach(this);
			Player.Register(this);
			foreach (Type t in components)
				AddComponent(t);
		}

		GameObject(string name, Transform transform)
		{
			this.name = name;
			m_transform = transform;
			m_transform.Attach(this);
			Player.Register(this);
		}

		public Transform transform
		{
			get { return m_transform; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public string tag { get; set; } = "Untagged";

		public int layer { get; set; }

		public bool activeSelf
		{
			get { return m_activeSelf; }
		}

		public bool activeInHierarchy
		{
			get
			{
				if (m_transform.root.gameObject.m_isAsset)
					return false;
				for (Transform t = m_transform; t != null; t = t.parent)
					if (!t.gameObject.m_activeSelf)
						return false;
				return true;
			}
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		public void SetActive(bool value)
		{
			if (m_activeSelf == value)
				return;
			bool wasActive = activeInHierarchy;
			m_activeSelf = value;
			if (wasActive != activeInHierarchy)
				Player.OnHierarchyActiveChanged(this, !wasActive);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			if (componentType == typeof(Transform) || componentType.IsSubclassOf(typeof(Transform)))
			{
				// As in the engine, adding a RectTransform replaces the plain Transform, keeping its place.
				if (componentType.IsInstanceOfType(m_transform))
					return m_transform;
				Transform t = (Transform)Activator.CreateInstance(componentType, true);
				m_transform.MoveTo(t);
				m_transform = t;
				t.Attach(this);
				return t;
			}
			foreach (RequireComponent required in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type type in new[] { required.m_Type0, required.m_Type1 })
					if (type != null && GetComponent(type) == null)
						AddComponent(type);
			Component c = (Component)Activator.CreateInstance(componentType, true);
			EmptyLists(c);
			c.name = name;
			c.Attach(this);
			m_components.Add(c);
			if (c is Behaviour b && activeInHierarchy)
				Player.Activate(b);
			return c;
		}

		/// <summary>The lists the engine serializes (public or [SerializeField]) start empty, as deserialized.</summary>
		static void EmptyLists(Component component)
		{
			for (Type t = component.GetType(); t != null && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsNotSerialized && f.GetValue(component) == null
						&& f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
						f.SetValue(component, Activator.CreateInstance(f.FieldType));
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			if (type.IsInstanceOfType(m_transform))
				return m_transform;
			foreach (Component c in m_components)
				if (!c.m_destroyed && type.IsInstanceOfType(c))
					return c;
			return null;
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			GetComponents(list);
			return list.ToArray();
		}

		public void GetComponents<T>(List<T> results)
		{
			results.Clear();
			foreach (Component c in AllComponents())
				if (c is T t)
					results.Add(t);
		}

		internal IEnumerable<Component> AllComponents()
		{
			yield return m_transform;
			foreach (Component c in m_components.ToArray())
				if (!c.m_destroyed)
					yield return c;
		}

		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
		}

		public Component GetComponentInChildren(Type type, bool includeInactive = false)
		{
			foreach (Component c in ComponentsInChildren(type, includeInactive))
				return c;
			return null;
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> list = new List<T>();
			GetComponentsInChildren(includeInactive, list);
			return list.ToArray();
		}

		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
		{
			results.Clear();
			foreach (Component c in ComponentsInChildren(typeof(T), includeInactive))
				results.Add((T)(object)c);
		}

		IEnumerable<Component> ComponentsInChildren(Type type, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy)
				yield break;
			foreach (Component c in AllComponents())
				if (type.IsInstanceOfType(c))
					yield return c;
			foreach (Transform child in m_transform.ChildList())
				foreach (Component c in child.gameObject.ComponentsInChildren(type, includeInactive))
					yield return c;
		}

		public T GetComponentInParent<T>(bool includeInactive = false)
		{
			return (T)(object)GetComponentInParent(typeof(T), includeInactive);
		}

		public Component GetComponentInParent(Type type, bool includeInactive = false)
		{
			for (Transform t = m_transform; t != null; t = t.parent)
			{
				if (!includeInactive && !t.gameObject.activeInHierarchy)
					continue;
				Component c = t.gameObject.GetComponent(type);
				if (c != null)
					return c;
			}
			return null;
		}

		public T[] GetComponentsInParent<T>(bool includeInactive = false)
		{
			List<T> list = new List<T>();
			for (Transform t = m_transform; t != null; t = t.parent)
				if (includeInactive || t.gameObject.activeInHierarchy)
					foreach (Component c in t.gameObject.AllComponents())
						if (c is T found)
							list.Add(found);
			return list.ToArray();
		}

		/// <summary>
		/// In Unity, GameObject.Find("/Root/Child") resolves the path from the root. Here a slash
		/// at index 0 skips the path branch, and the second loop looks for an object literally
		/// named "/Root/Child", so the call returns null.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Player.LiveObjects())
			{
				if (go.transform.parent != null || !go.activeInHierarchy)
					continue;
				if (go.name == name)
					return go;
				int slash = name.IndexOf('/');
				if (slash > 0 && go.name == name.Substring(0, slash))
				{
					Transform t = go.transform.Find(name.Substring(slash + 1));
					if (t != null && t.gameObject.activeInHierarchy)
						return t.gameObject;
				}
			}
			foreach (GameObject go in Player.LiveObjects())
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}

		/// <summary>A prefab asset: an object outside the scene that gets no messages until it is instantiated.</summary>
		internal static GameObject CreateAsset(string name)
		{
			GameObject go = new GameObject(name);
			go.m_isAsset = true;
			return go;
		}

		/// <summary>Copies a hierarchy with its components; references inside it point at the copies.</summary>
		internal static GameObject Clone(GameObject original, Transform parent, bool worldPositionStays)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject clone = CloneTree(original, map);
			clone.name = original.name + "(Clone)";
			foreach (Object copy in map.Values)
				if (copy is Component c)
					RemapFields(c, map);
			clone.transform.SetParent(parent, worldPositionStays);
			if (clone.activeInHierarchy)
				Player.OnHierarchyActiveChanged(clone, true);
			return clone;
		}

		static GameObject CloneTree(GameObject original, Dictionary<Object, Object> map)
		{
			Transform t = (Transform)original.m_transform.CloneComponent();
			GameObject go = new GameObject(original.name, t);
			go.tag = original.tag;
			go.layer = original.layer;
			go.m_activeSelf = original.m_activeSelf;
			map[original] = go;
			map[original.m_transform] = t;
			foreach (Component c in original.m_components)
			{
				if (c.m_destroyed)
					continue;
				Component copy = c.CloneComponent();
				copy.Attach(go);
				go.m_components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in original.m_transform.ChildList())
				CloneTree(child.gameObject, map).transform.SetParent(t, false);
			return go;
		}

		/// <summary>
		/// Fields, arrays and generic lists of Objects declared on the component's classes are
		/// remapped. An Object held inside a nested serializable class or struct keeps pointing at
		/// the original, whereas Unity remaps those too.
		/// </summary>
		static void RemapFields(Component c, Dictionary<Object, Object> map)
		{
			for (Type type = c.GetType(); type != typeof(Component); type = type.BaseType)
			{
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(c);
					if (value is Object o && map.TryGetValue(o, out Object copy))
						f.SetValue(c, copy);
					else if (value is Array array && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
					{
						Array arrayCopy = (Array)array.Clone();
						for (int i = 0; i < arrayCopy.Length; i++)
							if (arrayCopy.GetValue(i) is Object e && map.TryGetValue(e, out Object ec))
								arrayCopy.SetValue(ec, i);
						f.SetValue(c, arrayCopy);
					}
					else if (value is IList list && value.GetType().IsGenericType && typeof(Object).IsAssignableFrom(value.GetType().GetGenericArguments()[0]))
					{
						IList listCopy = (IList)Activator.CreateInstance(value.GetType());
						foreach (object e in list)
							listCopy.Add(e is Object eo && map.TryGetValue(eo, out Object ec) ? ec : e);
						f.SetValue(c, listCopy);
					}
				}
			}
		}
	}
}
