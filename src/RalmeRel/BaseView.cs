/*
 * Binds a passport window's fields from its prefab on Awake, then offers empty lifecycle hooks,
 * closing through UIManager and delayed calls. Each GameObject, Component or component-array field
 * takes the first descendant of its name, and a field with no match keeps its value. A subclass
 * that overrides Awake must call the base to get its fields bound. DelayExec runs as a coroutine,
 * so it stops if the window's object is disabled or destroyed.
 */
using System;
using System.Collections;
using System.Reflection;
using UnityEngine;

namespace RalmeRel
{
	/// <summary>
	/// A passport window. Its view fields (components, GameObjects and arrays of components) are bound
	/// by name from the window's prefab: a field takes the object of the same name under the window.
	/// </summary>
	public class BaseView : MonoBehaviour, IBaseView
	{
		protected PassportReceiver receiver = PassportReceiver.Instance;

		protected BaseView m_view
		{
			get { return this; }
		}

		public BaseView VctrlComp
		{
			get { return this; }
		}

		protected virtual void Awake()
		{
			// DeclaredOnly at each level reaches every subclass's private fields; fields declared
			// on BaseView itself, such as receiver, are never bound.
			for (Type type = GetType(); type != typeof(BaseView); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					Type fieldType = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
					if (fieldType != typeof(GameObject) && !typeof(Component).IsAssignableFrom(fieldType))
						continue;
					Transform child = FindChild(transform, field.Name);
					if (child == null)
						continue;
					if (field.FieldType.IsArray)
					{
						// An array takes the components of the named object's children, in order.
						Array items = Array.CreateInstance(fieldType, child.childCount);
						for (int i = 0; i < child.childCount; i++)
							items.SetValue(child.GetChild(i).GetComponent(fieldType), i);
						field.SetValue(this, items);
					}
					else
						field.SetValue(this, fieldType == typeof(GameObject) ? child.gameObject : child.GetComponent(fieldType));
				}
			}
		}

		static Transform FindChild(Transform parent, string name)
		{
			for (int i = 0; i < parent.childCount; i++)
			{
				Transform child = parent.GetChild(i);
				// Depth-first, so with duplicate names the first in that order wins.
				if (child.name == name)
					return child;
				Transform found = FindChild(child, name);
				if (found != null)
					return found;
			}
			return null;
		}

		public virtual void OnInit()
		{
		}

		public virtual void OnShow(object data)
		{
		}

		public virtual void OnClose()
		{
		}

		public virtual void ShowLoading()
		{
		}

		public virtual void HideLoading()
		{
		}

		public void HideView()
		{
			UIManager.view.OnCloseView(this);
		}

		public void DelayExec<T>(T action, float delay, object arg) where T : Delegate
		{
			StartCoroutine(__DelayExec(action, delay, arg));
		}

		IEnumerator __DelayExec(Delegate action, float delay, object arg)
		{
			yield return new WaitForSeconds(delay);
			// A null arg invokes with no arguments, so the delegate must then take none.
			action.DynamicInvoke(arg == null ? null : new object[] { arg });
		}
	}
}
