// Stand-in for the third-party INIParser (not served by NuGet): INI text read into sections of keys, with the members the game calls.
using System.Collections.Generic;
using System.Text;

public class INIParser
{
	// Sections and their keys in the order the text gives them.
	private readonly Dictionary<string, Dictionary<string, string>> m_Sections = new Dictionary<string, Dictionary<string, string>>();

	/// <summary>Reads "[section]" headers and "key=value" lines; lines starting with ';' or '#' are comments.</summary>
	public void OpenFromString(string str)
	{
		m_Sections.Clear();
		Dictionary<string, string> keys = null;
		foreach (string raw in str.Split('\n'))
		{
			string line = raw.Trim();
			if (line.Length == 0 || line[0] == ';' || line[0] == '#')
				continue;
			if (line[0] == '[' && line[line.Length - 1] == ']')
			{
				string section = line.Substring(1, line.Length - 2).Trim();
				if (!m_Sections.TryGetValue(section, out keys))
					m_Sections[section] = keys = new Dictionary<string, string>();
				continue;
			}
			int eq = line.IndexOf('=');
			if (eq > 0 && keys != null)
				keys[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
		}
	}

	public string ReadValue(string SectionName, string Key, string DefaultValue)
	{
		return m_Sections.TryGetValue(SectionName, out Dictionary<string, string> keys) && keys.TryGetValue(Key, out string value) ? value : DefaultValue;
	}

	public bool SectionKeyExists(string SectionName, string Key)
	{
		return m_Sections.TryGetValue(SectionName, out Dictionary<string, string> keys) && keys.ContainsKey(Key);
	}

	/// <summary>Every key of every section as "key=value;", in the order of the text.</summary>
	public string PackIniFile()
	{
		StringBuilder sb = new StringBuilder();
		foreach (Dictionary<string, string> keys in m_Sections.Values)
			foreach (KeyValuePair<string, string> kv in keys)
				sb.Append(kv.Key).Append('=').Append(kv.Value).Append(';');
		return sb.ToString();
	}
}
