// Stand-in for MiniJSON's MUJson (not served by NuGet): the same parser as Google.MiniJSON.Json, under the name QualityModule calls.
public static class MUJson
{
	/// <summary>Objects as dictionaries, arrays as lists, numbers as long or double; null when the text is not JSON.</summary>
	public static object Deserialize(string json)
	{
		return Google.MiniJSON.Json.Deserialize(json);
	}
}
