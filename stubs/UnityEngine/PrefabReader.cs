// Stand-in for the Unity engine (headless): the prefab form of Resources: objects, their components and the serialized values and references between them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// A .prefab is lines: a component type's full name adds it to the current object (the root at
	/// first); `[Path/To/Child]` makes a child (its parent made before) current, `[...] inactive` an
	/// inactive one; after a component's name, `member=value` sets its field or property: a path from
	/// the root ('.' the root) for an object or component, else the value as written. Lists and arrays
	/// that the engine serializes start empty, as deserialized.
	/// </summary>
	internal static class PrefabReader
	{
		internal static GameObject Read(string file, string name)
		{
			GameObject prefab = GameObject.CreateAsset(name);
			GameObject current = prefab;
			List<KeyValuePair<Component, string>> values = new List<KeyValuePair<Component, string>>();
			foreach (string raw in File.ReadAllLines(file))
			{
				string line = raw.Trim();
				if (line.Length == 0)
					continue;
				string[] parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				if (line.StartsWith("["))
				{
					string path = line.Substring(1, line.IndexOf(']') - 1);
					int slash = path.LastIndexOf('/');
					current = GameObject.CreateAsset(path.Substring(slash + 1));
					current.transform.SetParent(slash < 0 ? prefab.transform : prefab.transform.Find(path.Substring(0, slash)), false);
					current.SetActive(Array.IndexOf(parts, "inactive") < 0);
					continue;
				}
				Type type = typeof(Object).Assembly.GetType(parts[0], true);
				Component component = current.AddComponent(type);
				EmptyLists(component);
				for (int i = 1; i < parts.Length; i++)
					values.Add(new KeyValuePair<Component, string>(component, parts[i]));
			}
			foreach (KeyValuePair<Component, string> entry in values)
				Set(prefab, entry.Key, entry.Value);
			return prefab;
		}

		static void Set(GameObject prefab, Component component, string assignment)
		{
			int eq = assignment.IndexOf('=');
			string member = assignment.Substring(0, eq);
			string text = assignment.Substring(eq + 1);
			for (Type t = component.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo field = t.GetField(member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (field != null)
				{
					field.SetValue(component, Value(prefab, field.FieldType, text));
					return;
				}
				PropertyInfo property = t.GetProperty(member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (property != null)
				{
					property.SetValue(component, Value(prefab, property.PropertyType, text));
					return;
				}
			}
			throw new MissingMemberException(component.GetType().FullName, member);
		}

		static object Value(GameObject prefab, Type type, string text)
		{
			if (!typeof(Object).IsAssignableFrom(type))
				return type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
			Transform target = text == "." ? prefab.transform : prefab.transform.Find(text);
			if (target == null)
				throw new ArgumentException("no object " + text + " in prefab " + prefab.name);
			return type == typeof(GameObject) ? target.gameObject : (object)target.GetComponent(type);
		}

		static void EmptyLists(Component component)
		{
			for (Type t = component.GetType(); t != null && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsNotSerialized && f.GetValue(component) == null
						&& (f.FieldType.IsArray || f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)))
						f.SetValue(component, f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : Activator.CreateInstance(f.FieldType));
		}
	}
}
