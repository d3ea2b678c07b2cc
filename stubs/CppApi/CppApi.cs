// Stand-in for CppApi, the game's native core (not here): it keeps the callbacks the game sets and makes the core's calls into them when a try or a test drives it; it decides nothing of the game.
using System.Collections.Generic;

public static partial class CppApi
{
	public delegate void SubWorldCallback(string szParam1, string szParam2, int nParam);

	public delegate bool IsLoadSceneCallback();

	// The core takes the sub-world callbacks in the order they are set: the first loads a map, the
	// second binds a player object to it.
	static readonly List<SubWorldCallback> s_subWorld = new List<SubWorldCallback>();

	static IsLoadSceneCallback s_isLoadScene;

	public static void SetCSharpCallback(SubWorldCallback callback)
	{
		s_subWorld.Add(callback);
	}

	public static void SetCSharpCallback(IsLoadSceneCallback callback)
	{
		s_isLoadScene = callback;
	}

	/// <summary>The core asks the game to load a map by name and template id.</summary>
	public static void LoadMap(string mapName, string param2, int mapTemplateID)
	{
		s_subWorld[0](mapName, param2, mapTemplateID);
	}

	/// <summary>The core asks the game to bind a character's object (name, model id) to its player id.</summary>
	public static void BindPlayerObj(string name, string modelID, int playerID)
	{
		s_subWorld[1](name, modelID, playerID);
	}

	/// <summary>The core asks whether a scene load is running.</summary>
	public static bool IsLoadScene()
	{
		return s_isLoadScene();
	}
}
