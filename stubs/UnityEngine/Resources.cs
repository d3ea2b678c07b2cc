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
			AsyncOperation op = new AsyncOperation();
			op.Complete();
			return op;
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
		/// (PrefabReader's form) a GameObject template, and any other file, art the project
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
				asset = PrefabReader.Read(file, name);
			}
			else if (!type.IsAbstract && typeof(Object).IsAssignableFrom(type) && !typeof(Component).IsAssignableFrom(type))
				asset = (Object)Activator.CreateInstance(type, true);
			else
				return null;
			asset.name = name;
			s_loaded[key] = asset;
			return asset;
		}

	}
}
