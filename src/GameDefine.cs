/*
 * Holds shared game constants, lookup tables and enums, plus small helpers that turn packed
 * colours, direction codes, joystick axes and angles into Unity values. The static dictionaries,
 * vectors, frame rate and layer fields have no initializer here, so they hold null or zero until
 * something assigns them. The helpers read only their arguments. Vector2FromAngle is an instance
 * method, so it needs a GameDefine object even though it uses no instance state. Direction links
 * GetDirByJoyStick to GetVector2ByDir, and NpcAction member names become the text of ActionItemID
 * ids.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameDefine
{
  /// <summary>
  /// Not const, so it starts at 0 until assigned, as do the three layer indices below.
  /// </summary>
  public static int GAME_FPS;
  public const string BuildinObjSortingLayer = "BuildinObj";
  public const string EffectSortingLayer = "Effect";
  public const string MissileSortingLayer = "Missile";
  public static int MeLayer;
  public static int OtherPlayerLayer;
  public static int NpcLayer;
  public const float LOGIC_POS_CELL = 0.00125f;
  /// <summary>
  /// The map's full height in logic units, the far edge of the draw-order tree.
  /// </summary>
  public const int MAPHEIGHT = 65536;
  /// <summary>
  /// Logic units per unit of a picture's rectangle.
  /// </summary>
  public const int LOGIC_RECT_RECT = 1;
  public const int MAX_DIR = 256;
  public const float RayMaxLength = 1000f;
  public const float RayMinLength = 20f;
  /// <summary>
  /// Looked up first by weapon group, then by the generic NPC action, giving the player-specific
  /// action; null until assigned.
  /// </summary>
  public static Dictionary<GameDefine.PlayerActionGroup, Dictionary<GameDefine.NpcAction, GameDefine.PlayerAction>> PlayerActionGroupMap;
  public static Vector3 _PlayerShadowScale;
  public static Vector3 _PlayerShadowRidingScale;
  public static Dictionary<GameDefine.Direction, float> PlayerRepresentSpeedParam;
  /// <summary>
  /// Converts KE_NPC_ACTION codes to NpcAction values; null until assigned.
  /// </summary>
  public static Dictionary<GameDefine.KE_NPC_ACTION, GameDefine.NpcAction> NpcActionStrMap;

  /// <summary>
  /// A 0xAARRGGBB colour.
  /// </summary>
  public static Color GetColor(uint argb)
  {
    // Each channel is one byte scaled to 0..1; for example 0x80FF0000 gives red 1, green 0, blue 0
    // and alpha 128/255, about 0.502.
    return new Color((argb >> 16 & 0xFF) / 255f, (argb >> 8 & 0xFF) / 255f, (argb & 0xFF) / 255f, (argb >> 24) / 255f);
  }

  public static int g_Dir16To8(int dir64)
  {
    // 32 maps to 1, 33..96 to 2, 97..128 to 3, 129..160 to 4 and 161..192 to 5; 31 or less, and
    // above 192, map to 0.
    if (dir64 <= 224 && dir64 > 31)
    {
      if (dir64 <= 96)
      {
        if (dir64 <= 32)
          return 1;
        if (dir64 <= 96)
          return 2;
      }
      if (dir64 <= 160)
      {
        if (dir64 <= 128)
          return 3;
        if (dir64 <= 160)
          return 4;
      }
      // Only values from 161 to 224 reach this line.
      return dir64 > 192 ? 0 : 5;
    }
    else
      return 0;
  }

  public static GameDefine.Direction GetDirByJoyStick(Vector2 axis)
  {
    // The row is chosen by y: below 0.5, from 0.5 to 0.9, or above 0.9. In this first row an |x|
    // over 0.5 gives a diagonal, 0.1 to 0.5 gives a side, and an x near zero gives Top.
    if (axis.y < 0.5)
    {
      if (axis.x > 0.5)
        return GameDefine.Direction.RightTop;
      if (axis.x < -0.5)
        return GameDefine.Direction.LeftTop;
      if (axis.x > 0.100000001490116)
        return GameDefine.Direction.Right;
      return axis.x >= -0.100000001490116 ? GameDefine.Direction.Top : GameDefine.Direction.Left;
    }
    // In the middle row only an |x| over 0.5 turns; anything else gives Top, so (0.3, 0.7) gives
    // Top.
    if (axis.y <= 0.899999976158142)
    {
      if (axis.x > 0.5)
        return GameDefine.Direction.RightBottom;
      return axis.x < -0.5 ? GameDefine.Direction.LeftBottom : GameDefine.Direction.Top;
    }
    // Above 0.9 the turning cut drops to 0.1, so (0.3, 0.95) gives RightBottom and (0, 1) gives
    // Bottom.
    if (axis.x > 0.100000001490116)
      return GameDefine.Direction.RightBottom;
    return axis.x < -0.100000001490116 ? GameDefine.Direction.LeftBottom : GameDefine.Direction.Bottom;
  }

  public static Vector2 GetVector2ByDir(GameDefine.Direction dir)
  {
    // Diagonals are not normalised and have a length of about 1.414. Count, or any value outside
    // the enum, gives the zero vector.
    switch (dir)
    {
      case GameDefine.Direction.Bottom:
        return new Vector2(0.0f, -1f);
      case GameDefine.Direction.LeftBottom:
        return new Vector2(-1f, -1f);
      case GameDefine.Direction.Left:
        return new Vector2(-1f, 0.0f);
      case GameDefine.Direction.LeftTop:
        return new Vector2(-1f, 1f);
      case GameDefine.Direction.Top:
        return new Vector2(0.0f, 1f);
      case GameDefine.Direction.RightTop:
        return new Vector2(1f, 1f);
      case GameDefine.Direction.Right:
        return new Vector2(1f, 0.0f);
      case GameDefine.Direction.RightBottom:
        return new Vector2(1f, -1f);
      default:
        return new Vector2(0.0f, 0.0f);
    }
  }

  public static float VectorAngle(Vector2 from, Vector2 to)
  {
    // Takes the dot product over the product of the two lengths, then the arccos, then converts to
    // degrees, so the result lies in 0..180. For (1,0) and (0,1) this is acos(0), which gives 90.
    // A zero-length vector divides by zero and gives NaN.
    return Mathf.Acos((float) ((from.x * (double) to.x + from.y * (double) to.y) / ((double) Mathf.Sqrt((float) (from.x * (double) from.x + from.y * (double) from.y)) * (double) Mathf.Sqrt((float) (to.x * (double) to.x + to.y * (double) to.y))))) * Mathf.Rad2Deg;
  }

  public Vector2 Vector2FromAngle(float a)
  {
    // Takes the angle in degrees and returns a unit vector; 90 gives about (0, 1).
    return new Vector2(Mathf.Cos(a * ((float) Math.PI / 180f)), Mathf.Sin(a * ((float) Math.PI / 180f)));
  }

  /// <summary>
  /// The item id of an action in the assets: the prefix and the action's name.
  /// </summary>
  public static class ActionItemID
  {
    public static string Get(string szPrefix, GameDefine.NpcAction eAction)
    {
      // Built from the enum name, so renaming an NpcAction member changes every id made from it.
      // For example, the prefix "Npc" with Attack1 gives "NpcAttack1".
      return szPrefix + eAction.ToString();
    }
  }

  public enum Direction
  {
    Bottom,
    LeftBottom,
    Left,
    LeftTop,
    Top,
    RightTop,
    Right,
    RightBottom,
    /// <summary>
    /// Count is 8, the number of real directions, and is not a direction itself.
    /// </summary>
    Count,
  }

  /// <summary>
  /// ActionItemID.Get uses these member names as id text.
  /// </summary>
  public enum NpcAction
  {
    FightStand,
    FightRun,
    Wound,
    Die,
    Attack1,
    Attack2,
    Magic,
    SitDown,
    JunpFly,
    Count,
  }

  public enum KE_NPC_ACTION
  {
    act_none,
    act_stand,
    act_run,
    act_death,
    act_bat,
    act_sit,
    act_attack1,
    act_attack2,
    act_magic,
    act_jump,
    act_randomattack,
    act_fastattack,
    act_count,
  }

  public enum PlayerAction
  {
    FreeFightStand,
    MeleeWFightStand,
    RangeWFightStand,
    DoubleWFightStand,
    FreeRun,
    MeleeWRun,
    RangeWRun,
    DoubleWRun,
    FreeWound,
    MeleeWWound,
    RangeWWound,
    DoubleWWound,
    FreeDie,
    FreeAttack,
    MeleeWPuncture,
    MeleeWCut,
    RangeWPuncture,
    RangeWCut,
    DoubleWPull,
    DoubleWPound,
    FreeMagic,
    MeleeWMagic,
    RangeWMagic,
    DoubleWMagic,
    SitDown,
    JumpFly,
    RideFightStand,
    RideRun,
    RideCut,
    RidePuncture,
    RideMagic,
    RideWound,
    RideDie,
    Count,
  }

  /// <summary>
  /// The first four names and values match PlayerWeaponType; Ride, at 4, exists only here.
  /// </summary>
  public enum PlayerActionGroup
  {
    Free,
    MeleeW,
    RangeW,
    DoubleW,
    Ride,
    Count,
  }

  public enum NPC_FLYCHAR_TYPE
  {
    emNPC_FLYCHAR_TYPE_NONE,
    emNPC_FLYCHAR_TYPE_HIT_NORMAL,
    emNPC_FLYCHAR_TYPE_HIT_DEADLY,
    emNPC_FLYCHAR_TYPE_HIT_MISS,
    emNPC_FLYCHAR_TYPE_HURT_NORMAL,
    emNPC_FLYCHAR_TYPE_HURT_DEADLY,
    emNPC_FLYCHAR_TYPE_HURT_MISS,
    emNPC_FLYCHAR_TYPE_CURE,
    emNPC_FLYCHAR_TYPE_HIT_RESIST,
    emNPC_FLYCHAR_TYPE_HURT_RESIST,
    emNPC_FLYCHAR_TYPE_HIT_CLEAR,
    emNPC_FLYCHAR_TYPE_HURT_CLEAR,
    emNPC_FLYCHAR_ADD_EXP,
    emNPC_FLYCHAR_JINGHUO,
    emNPC_FLYCHAR_TYPE_NUM,
  }

  public enum MoveKind
  {
    ms_move_stand,
    ms_move_line,
    ms_move_follow,
    ms_move_follow_launch,
    ms_move_target,
    ms_move_follow_line,
    ms_move_rollback,
    ms_move_chainlightning,
    ms_move_curve_sword,
    ms_move_newlight,
    ms_move_newlight_curve,
    ms_move_helix,
    ms_move_parabola,
  }

  public enum MissleStatus
  {
    wait,
    fly,
    vanish,
    collision,
  }

  public enum SpeStateType
  {
    /// <summary>
    /// Several names share one value and mark range bounds: series states run from 0 to 4 and
    /// special states from 5 to 24. ToString on a shared value may return any of its names.
    /// </summary>
    Invalid = -1, // 0xFFFFFFFF
    Begin = 0,
    SeriseBegin = 0,
    Hurt = 0,
    ZhiCan = 1,
    SlowAll = 2,
    Palsy = 3,
    Stun = 4,
    SeriseEnd = 4,
    SpecialBegin = 5,
    Fixed = 5,
    Weak = 6,
    Burn = 7,
    SlowRun = 8,
    Freeze = 9,
    Confuse = 10, // 0x0000000A
    Knock = 11, // 0x0000000B
    Drag = 12, // 0x0000000C
    Silence = 13, // 0x0000000D
    Float = 14, // 0x0000000E
    SelfFreeze = 15, // 0x0000000F
    Sleep = 16, // 0x00000010
    Knock2 = 17, // 0x00000011
    NoJump = 18, // 0x00000012
    ForceAtk = 19, // 0x00000013
    DragFloat = 20, // 0x00000014
    NpcHurt = 21, // 0x00000015
    NpcKnock = 22, // 0x00000016
    Suspend = 23, // 0x00000017
    Swallow = 24, // 0x00000018
    SpecialEnd = 24, // 0x00000018
    Num = 25, // 0x00000019
    Hide = 25, // 0x00000019
    Shield = 26, // 0x0000001A
    FixShield = 27, // 0x0000001B
    JungleHide = 28, // 0x0000001C
    SuperHide = 29, // 0x0000001D
    /// <summary>
    /// Dark, Fear and Poison lie above AllNum, at 31 to 33.
    /// </summary>
    AllNum = 30, // 0x0000001E
    Dark = 31,
    Fear = 32,
    Poison = 33,
  }

  public enum PlayerPart
  {
    head,
    body,
    left_hand,
    right_hand,
    left_weapon,
    right_weapon,
    mantle,
    left_wind,
    right_wind,
    horse_front,
    horse_middle,
    horse_back,
    left_weapon_effect,
    right_weapon_effect,
    /// <summary>
    /// count is 14, the number of parts listed before it; shadow comes after it at 15.
    /// </summary>
    count,
    shadow,
  }

  public enum PlayerAuraPos
  {
    Head,
    Body,
    Foot,
  }

  public enum PlayerWeaponType
  {
    Free,
    MeleeW,
    RangeW,
    DoubleW,
    Count,
  }

  public enum PlayerRepresentPart
  {
    head,
    armor,
    weapon,
    horse,
    mantle,
    wind,
    weapon_effect,
    /// <summary>
    /// count is 7, the number of parts listed before it.
    /// </summary>
    count,
  }
}
