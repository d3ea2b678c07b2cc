// Stand-in for the Unity engine (headless): Component, Behaviour and MonoBehaviour with its coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_gameObject;

		internal void Attach(GameObject go)
		{
			m_gameObject = go;
		}

		internal Component CloneComponent()
		{
			Component copy = (Component)MemberwiseClone();
			copy.GiveNewIdentity(name);
			copy.m_gameObject = null;
			copy.OnCloned();
			return copy;
		}

		internal virtual void OnCloned()
		{
		}

		public GameObject gameObject
		{
			get { return m_gameObject; }
		}

		public Transform transform
		{
			get { return m_gameObject.transform; }
		}

		public string tag
		{
			get { return m_gameObject.tag; }
			set { m_gameObject.tag = value; }
		}

		public bool CompareTag(string tag)
		{
			return m_gameObject.CompareTag(tag);
		}

		public T GetComponent<T>()
		{
			return m_gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return m_gameObject.GetComponent(type);
		}

		public T[] GetComponents<T>()
		{
			return m_gameObject.GetComponents<T>();
		}

		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			return m_gameObject.GetComponentInChildren<T>(includeInactive);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			return m_gameObject.GetComponentsInChildren<T>(includeInactive);
		}

		public T GetComponentInParent<T>(bool includeInactive = false)
		{
			return m_gameObject.GetComponentInParent<T>(includeInactive);
		}

		public T[] GetComponentsInParent<T>(bool includeInactive = false)
		{
			return m_gameObject.GetComponentsInParent<T>(includeInactive);
		}
	}

	public class Behaviour : Component
	{
		internal bool m_enabled = true;

		public bool enabled
		{
			get { return m_enabled; }
			set
			{
				if (m_enabled == value)
					return;
				m_enabled = value;
				if (m_gameObject != null && m_gameObject.activeInHierarchy)
					Player.OnEnabledChanged(this);
			}
		}

		public bool isActiveAndEnabled
		{
			get { return m_enabled && m_gameObject != null && m_gameObject.activeInHierarchy; }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_awoken;
		internal bool m_started;
		internal bool m_onEnableCalled;
		internal List<Coroutine> m_coroutines = new List<Coroutine>();

		internal override void OnCloned()
		{
			m_awoken = m_started = m_onEnableCalled = false;
			m_coroutines = new List<Coroutine>();
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return StartCoroutine(routine, null);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine(methodName, null);
		}

		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo method = Player.FindMethod(GetType(), methodName);
			if (method == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
			return StartCoroutine((IEnumerator)method.Invoke(this, args), methodName);
		}

		Coroutine StartCoroutine(IEnumerator routine, string methodName)
		{
			if (routine == null)
				throw new NullReferenceException("routine is null");
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine(this, routine, methodName);
			m_coroutines.Add(co);
			co.Step();
			return co;
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null && routine.m_owner == this)
				routine.Stop();
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine co in m_coroutines.ToArray())
				if (co.m_methodName == methodName)
					co.Stop();
		}

		public void StopAllCoroutines()
		{
			// This also stops pending Invoke and InvokeRepeating calls, which run as coroutines
			// here. Unity's StopAllCoroutines leaves them to CancelInvoke.
			foreach (Coroutine co in m_coroutines.ToArray())
				co.Stop();
		}

		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, -1f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			MethodInfo method = Player.FindMethod(GetType(), methodName);
			// An unknown method name does nothing here. Unity logs an error that the method
			// couldn't be called.
			if (method != null)
				StartCoroutine(InvokeRoutine(method, time, repeatRate), "invoke:" + methodName);
		}

		public void CancelInvoke()
		{
			foreach (Coroutine co in m_coroutines.ToArray())
				if (co.m_methodName != null && co.m_methodName.StartsWith("invoke:"))
					co.Stop();
		}

		public void CancelInvoke(string methodName)
		{
			StopCoroutine("invoke:" + methodName);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		IEnumerator InvokeRoutine(MethodInfo method, float time, float repeatRate)
		{
			yield return new WaitForSeconds(time);
			do
			{
				method.Invoke(this, null);
				if (repeatRate < 0f)
					yield break;
				yield return new WaitForSeconds(repeatRate);
			}
			while (true);
		}

	}
}
