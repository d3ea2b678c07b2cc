/*
 * Boots the game client: Awake calls _SetMobileUI, then Start or the static StartGameClient hook
 * runs StartGame. StartGame is guarded by a static flag, sets up resolution and logging, and
 * starts a coroutine. That coroutine keeps the listed objects alive across scene loads and creates
 * a persistent GameObject carrying a GameClient component.
 */
#region [0] updatestruct
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System.Collections;
#endregion

using GameConst = GM.Param.GameConst;

#region [0] updatestruct
	#region class GameStart : MonoBehaviour
public partial class GameStart : MonoBehaviour
{
    #region DontDestoryObjects
    public GameObject[] DontDestoryObjects;
    #endregion

    #region bStartGameClientFlag
    /// <summary>
    /// Static, so it is shared by every GameStart instance, and once set, StartGame returns early,
    /// e.g. when a reloaded scene brings a second GameStart.
    /// </summary>
    static bool bStartGameClientFlag = false;
    #endregion

	#region void Awake()
	void Awake()
	{
		_SetMobileUI();
	}
	#endregion

	#region void Start()
	void Start()
	{

		StartGame(); 
	}
	#endregion

	#region void StartGame()
	void StartGame()
	{
        if (bStartGameClientFlag)
            return;

        bStartGameClientFlag = true;
		InitResolution();
		_InitLog();
		StartCoroutine(_CoStartGame());
	}
	#endregion

	#region void StartGameClient()
	static public void StartGameClient()
	{
        // This finds an active instance in the loaded scenes; with none found, the call does
        // nothing.
        GameStart game = GameObject.FindObjectOfType<GameStart>();
        if (game != null)
        {
            game.StartGame();
		}
	}
	#endregion

	IEnumerator _CoStartGame()
	{
        // When GameLogin is false, setup waits one frame before continuing.
        if (!GameConst.GameLogin)
        {
            yield return null;
        }

        if (DontDestoryObjects != null)
        {
            foreach (GameObject go in DontDestoryObjects)
            {
                if (go != null)
                    DontDestroyOnLoad(go);
            }
        }
        GameObject client = new GameObject("GameClient");
        DontDestroyOnLoad(client);
        client.AddComponent<GameClient>();
	}
}
	#endregion
#endregion
