// Stand-in for the Unity engine (headless): Resources and TextAsset, read from one assets folder: the setting UNITY_ASSETS_PATH, else Assets beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] m_bytes;

		public TextAsset() : this("")
		{
		}

		public TextAsset(string text)
		{
			m_bytes = Encoding.UTF8.GetBytes(text);
		}

		internal TextAsset(byte[] bytes)
		{
			m_bytes = bytes;
		}

		public string text
		{
			get { return Encoding.UTF8.GetString(m_bytes); }
		}

		public byte[] bytes
		{
			get { return m_bytes; }
		}

		public override string ToString()
		{
			return text;
		}
	}

	public static class Resources
	{
		static readonly HashSet<string> s_textExtensions = new HashSet<string> { ".txt", ".bytes", ".json", ".xml", ".csv", ".tab", ".ini", ".lua" };
		static readonly Dictionary<string, Object> s_loaded = new Dictionary<string, Object>();

		/// <summary>The assets folder: the setting UNITY_ASSETS_PATH, else Assets beside the program.</summary>
		internal static string AssetsPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("UNITY_ASSETS_PATH");
				return string.IsNullOrEmpty(path) ? Path.Combine(AppContext.BaseDirectory, "Assets") : path;
			}
		}

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		/// <summary>Nothing is held in memory beyond what is referenced, so the unload is done at once.</summary>
		public static AsyncOperation UnloadUnusedAssets()
		{
			AsyncOperation op = new AsyncOperation();
			op.Complete();
			return op;
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			string file = FindFile(Path.Combine(AssetsPath, "Resources", path));
			return file == null ? null : LoadFile(file, systemTypeInstance);
		}

		/// <summary>The loaded assets and the live objects of a type.</summary>
		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (Object asset in s_loaded.Values)
				if (asset && type.IsInstanceOfType(asset) && !found.Contains(asset))
					found.Add(asset);
			foreach (Object obj in Player.FindObjects(type))
				if (!found.Contains(obj))
					found.Add(obj);
			return found.ToArray();
		}

		/// <summary>The engine's built-in assets (fonts...) are blank placeholders here.</summary>
		public static Object GetBuiltinResource(Type type, string path)
		{
			Object asset = (Object)Activator.CreateInstance(type, true);
			asset.name = Path.GetFileNameWithoutExtension(path);
			return asset;
		}

		/// <summary>The engine's unload with a share and a reason; nothing is held in memory here, so it logs the reason and is done.</summary>
		public static AsyncOperation UnloadUnusedAssets(float ratio, string reason)
		{
			Debug.Log("UnloadUnusedAssets: " + reason);
			return UnloadUnusedAssets();
		}

		/// <summary>The file for an asset path given with or without its extension.</summary>
		internal static string FindFile(string path)
		{
			if (File.Exists(path))
				return path;
			string dir = Path.GetDirectoryName(path);
			if (!Directory.Exists(dir))
				return null;
			string[] files = Directory.GetFiles(dir, Path.GetFileName(path) + ".*");
			Array.Sort(files, StringComparer.Ordinal);
			return files.Length > 0 ? files[0] : null;
		}

		/// <summary>
		/// One asset per file and type, as the engine keeps it: a text file gives a TextAsset, a .prefab
		/// (one component type name a line, see SetReference and the README for children and references) a GameObject template, and any other file, art the project
		/// doesn't ship, a blank placeholder of the type asked for.
		/// </summary>
		internal static Object LoadFile(string file, Type type)
		{
			string ext = Path.GetExtension(file).ToLowerInvariant();
			if (type == typeof(Object))
				type = ext == ".prefab" ? typeof(GameObject) : ext == ".mat" ? typeof(Material) : s_textExtensions.Contains(ext) ? typeof(TextAsset) : typeof(Object);
			string key = type.FullName + "|" + Path.GetFullPath(file);
			if (s_loaded.TryGetValue(key, out Object asset) && asset)
				return asset;
			string name = Path.GetFileNameWithoutExtension(file);
			if (type == typeof(TextAsset))
				asset = new TextAsset(File.ReadAllBytes(file));
			else if (type == typeof(GameObject))
			{
				GameObject prefab = GameObject.CreateAsset(name);
				List<KeyValuePair<Component, string>> references = new List<KeyValuePair<Component, string>>();
				foreach (string line in File.ReadAllLines(file))
				{
					// "child/path: Type" puts the component on a child object, made on first mention.
					string typeName = line.Trim();
					GameObject target = prefab;
					int colon = typeName.IndexOf(':');
					if (colon >= 0)
					{
						foreach (string part in typeName.Substring(0, colon).Trim().Split('/'))
						{
							Transform child = target.transform.Find(part);
							if (child == null)
							{
								child = GameObject.CreateAsset(part).transform;
								child.SetParent(target.transform, false);
							}
							target = child.gameObject;
						}
						typeName = typeName.Substring(colon + 1).Trim();
					}
					// "Type field=path ..." sets serialized references once every object is made.
					string[] words = typeName.Split(' ', StringSplitOptions.RemoveEmptyEntries);
					if (words.Length > 0)
					{
						Component c = target.AddComponent(typeof(Object).Assembly.GetType(words[0], true));
						for (int i = 1; i < words.Length; i++)
							references.Add(new KeyValuePair<Component, string>(c, words[i]));
					}
				}
				foreach (KeyValuePair<Component, string> reference in references)
					SetReference(prefab, reference.Key, reference.Value);
				asset = prefab;
			}
			else if (!type.IsAbstract && typeof(Object).IsAssignableFrom(type) && !typeof(Component).IsAssignableFrom(type))
				asset = (Object)Activator.CreateInstance(type, true);
			else
				return null;
			asset.name = name;
			s_loaded[key] = asset;
			return asset;
		}

		/// <summary>
		/// "field=path": the component's field (its own or a base class's, public or not) gets the object at
		/// the path under the prefab's root ("." the root): the GameObject, or its component of the field's type;
		/// a number, bool or string field takes the value as written.
		/// </summary>
		static void SetReference(GameObject prefab, Component component, string assignment)
		{
			int eq = assignment.IndexOf('=');
			string fieldName = assignment.Substring(0, eq), path = assignment.Substring(eq + 1);
			System.Reflection.FieldInfo field = null;
			for (Type t = component.GetType(); field == null && t != null; t = t.BaseType)
				field = t.GetField(fieldName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
			if (field == null)
				throw new MissingFieldException(component.GetType().FullName, fieldName);
			if (field.FieldType.IsPrimitive || field.FieldType == typeof(string))
			{
				field.SetValue(component, Convert.ChangeType(path, field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
				return;
			}
			Transform found = path == "." ? prefab.transform : prefab.transform.Find(path);
			if (found == null)
				throw new ArgumentException("no object " + path + " in prefab " + prefab.name);
			field.SetValue(component, field.FieldType == typeof(GameObject) ? found.gameObject : found.GetComponent(field.FieldType));
		}
	}
}
