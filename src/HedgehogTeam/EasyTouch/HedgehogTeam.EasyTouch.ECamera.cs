/*
 * Serializable pairing of a Unity Camera with a guiCamera flag.
 */
using UnityEngine;
namespace HedgehogTeam.EasyTouch;
[System.Serializable]

public class ECamera
{
	public Camera camera;
	public bool guiCamera;
}
