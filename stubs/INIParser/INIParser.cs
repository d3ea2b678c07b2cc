// Stand-in for INIParser (the INI file reader the game uses): sections of key=value lines read from a string.
using System;
using System.Collections.Generic;

public class INIParser
{
	// Keys in file order, each under its section.
	readonly List<KeyValuePair<string, KeyValuePair<string, string>>> m_entries = new List<KeyValuePair<string, KeyValuePair<string, string>>>();

	public void OpenFromString(string str)
	{
		m_entries.Clear();
		string section = "";
		foreach (string raw in str.Split('\n'))
		{
			string line = raw.Trim();
			if (line.Length == 0 || line[0] == ';' || line[0] == '#')
				continue;
			if (line[0] == '[' && line[line.Length - 1] == ']')
			{
				section = line.Substring(1, line.Length - 2).Trim();
				continue;
			}
			int eq = line.IndexOf('=');
			if (eq > 0)
				m_entries.Add(new KeyValuePair<string, KeyValuePair<string, string>>(section, new KeyValuePair<string, string>(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim())));
		}
	}

	/// <summary>Every key of the file as "key=value;", in file order.</summary>
	public string PackIniFile()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		foreach (KeyValuePair<string, KeyValuePair<string, string>> entry in m_entries)
			sb.Append(entry.Value.Key).Append('=').Append(entry.Value.Value).Append(';');
		return sb.ToString();
	}
}
