/// <summary>
/// Names of the room game's notifications.
/// </summary>
public static class NotifyRoomGame
{
	// Clears the interactive objects of the map.
	public const string CLIENT_MSG_CLSOE_GVEHICLE = "CLIENT_MSG_CLSOE_GVEHICLE";
}
