using UnityEngine;

namespace Game.Common;

/// <summary>
/// The frames of an animated piece of scenery and the one showing now.
/// </summary>
public class BuildinObjAnimitor
{
	public Sprite[] Frames;
	public int CurFrame;

	public Sprite GetCurFrame()
	{
		if (Frames == null || CurFrame < 0 || CurFrame >= Frames.Length)
		{
			return null;
		}
		return Frames[CurFrame];
	}
}
