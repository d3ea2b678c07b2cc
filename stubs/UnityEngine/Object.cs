// Stand-in for the Unity engine (headless): UnityEngine.Object, the base of every engine object.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int s_nextInstanceID = 1;

		internal bool m_destroyed;
		int m_instanceID = s_nextInstanceID++;
		string m_name = "";

		public string name
		{
			get { return this is Component c && c.m_gameObject != null ? c.m_gameObject.name : m_name; }
			set
			{
				if (this is Component c && c.m_gameObject != null)
					c.m_gameObject.name = value;
				else
					m_name = value ?? "";
			}
		}

		public int GetInstanceID()
		{
			return m_instanceID;
		}

		public override int GetHashCode()
		{
			return m_instanceID;
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && m_destroyed;
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		static bool IsAlive(Object o)
		{
			return (object)o != null && !o.m_destroyed;
		}

		public static implicit operator bool(Object exists)
		{
			return IsAlive(exists);
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xAlive = IsAlive(x), yAlive = IsAlive(y);
			if (!xAlive || !yAlive)
				return !xAlive && !yAlive;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		/// <summary>Destroys at the end of the frame (or after t seconds); a GameObject takes its children with it.</summary>
		public static void Destroy(Object obj, float t = 0f)
		{
			if (!IsAlive(obj))
				return;
			Player.QueueDestroy(obj, Time.time + t);
		}

		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets = false)
		{
			// allowDestroyingAssets is ignored here; Unity refuses to destroy an asset unless it
			// is true.
			if (IsAlive(obj))
				Player.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component c ? c.gameObject : target as GameObject;
			if (go != null)
				go.transform.root.gameObject.m_dontDestroyOnLoad = true;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Instantiate((Object)original, null, false);
		}

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			return (T)Instantiate((Object)original, parent, false);
		}

		public static T Instantiate<T>(T original, Transform parent, bool instantiateInWorldSpace) where T : Object
		{
			return (T)Instantiate((Object)original, parent, instantiateInWorldSpace);
		}

		public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
		{
			if (!IsAlive(original))
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject go = original as GameObject ?? (original as Component)?.gameObject;
			if (go == null)
			{
				// This copy is shallow, so reference fields stay shared with the original; Unity
				// duplicates the object's serialized data.
				Object copy = (Object)original.MemberwiseClone();
				copy.GiveNewIdentity(original.name + "(Clone)");
				return copy;
			}
			GameObject clone = GameObject.Clone(go, parent, instantiateInWorldSpace);
			if (original is Component comp)
				return clone.GetComponent(comp.GetType());
			return clone;
		}

		internal void GiveNewIdentity(string newName)
		{
			m_instanceID = s_nextInstanceID++;
			m_name = newName;
			m_destroyed = false;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (Object o in Player.FindObjects(type))
				return o;
			return null;
		}

	}
}
