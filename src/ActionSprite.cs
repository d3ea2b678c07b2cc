/*
 * Serializable sprite tables: frame sprites for each direction of an NPC action.
 */
using UnityEngine;


[System.Serializable]
public class NpcActionSprites
{               
    public DirectionSprites[] DirectionFrames;
}

[System.Serializable]
public class DirectionSprites
{
    public Sprite[] Frames;
}
