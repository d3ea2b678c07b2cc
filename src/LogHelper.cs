using UnityEngine;

/// <summary>
/// The project's log sink: messages go to the player's log.
/// </summary>
public class LogHelper
{
    private static LogHelper _instance;

    public static LogHelper GetInstance()
    {
        if (_instance == null)
        {
            _instance = new LogHelper();
        }
        return _instance;
    }

    public void setMessage(string message)
    {
        Debug.Log("LogHelper: " + message);
    }
}
