/*
 * Drives one on-screen NPC from a block of representation data that the game core keeps in
 * unmanaged memory. m_RepDataPtr points at that block and m_RepData holds a copy of it, which
 * CreatedRepDataPtr refreshes after each write or registration. InitData builds the object's
 * roots, sound, shadow and head text, then Update and LateUpdate poll the copy every frame: they
 * pick the action, smooth size and position, refresh HP and head-top text, then play animations
 * and sort parts. Feature parts load asynchronously and are assembled on an NpcSlot, while
 * PartInitFlagMap tracks which loads are still pending. SetRepresentMask decides which of the
 * model, blood bar and head text exist, the CppEvent_ methods feed in titles, names and effects
 * from outside, and OnRecycle tears it all down so the component can be reused.
 */
using Config;
using CrossTown;
using DG.Tweening;
using static GameDefine;
using Seasun;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Resource;
using UnityEngine.Events;
using UnityEngine.Rendering;
using UnityEngine.UI;
using DG.Tweening.Core;

public class Npc : MonoBehaviour
{
    /// <summary>
    /// Prefab path for each flag type. The four boss kinds share one prefab, and the title entry
    /// holds a {0} placeholder. AddFlag indexes this table directly, so a flag type missing from it
    /// throws KeyNotFoundException.
    /// </summary>
    public static Dictionary<NpcFlagType, string> _FlagPath = new Dictionary<NpcFlagType, string>
    {
        {
            NpcFlagType.NPC_FLAG_TEST,"Assets/Prefab/Npc/NPCUI/pfNpcFlag_Test.prefab"
        },
        {
            NpcFlagType.NPC_FLAG_BOSS,"Assets/Prefab/Npc/NPCUI/boss/pfNpcFlag_Boss.prefab"
        },
        {
            NpcFlagType.NPC_FLAG_WORLD_BOSS,"Assets/Prefab/Npc/NPCUI/boss/pfNpcFlag_Boss.prefab"
        },
        {
            NpcFlagType.NPC_FLAG_FIELD_BOSS,"Assets/Prefab/Npc/NPCUI/boss/pfNpcFlag_Boss.prefab"
        },
        {
            NpcFlagType.NPC_FLAG_PERSON_BOSS,"Assets/Prefab/Npc/NPCUI/boss/pfNpcFlag_Boss.prefab"
        },
        {
            NpcFlagType.NPC_FLAG_GIFT_BOX,"Assets/Prefab/Npc/NPCUI/pfNpcFlag_GiftBox.prefab"
        },
        {
            NpcFlagType.NPC_FLAG_ELIET_BOX, "Assets/Prefab/Npc/NPCUI/pfNpcFlag_EliteBox.prefab"
        },
        {
            NpcFlagType.NPC_FLAG_TITLE,"Assets/Prefab/Npc/NPCUI/Title/{0}.prefab"
        },
        {
            NpcFlagType.NPC_FLAG_AI,"Assets/Prefab/Npc/NPCUI/AI/pfNpcFlag_AI.prefab"
        },
        {
            NpcFlagType.NPC_FLAG_TASK_TARGET,"Assets/Prefab/Npc/NPCUI/TaskTarget/pfNpcFlag_TaskTarget.prefab"
        },
        {
            NpcFlagType.NPC_FLAG_TARO, "Assets/Prefab/Npc/NPCUI/AI/pfNpcFlag_Taro.prefab"
        },
        {
            NpcFlagType.NPC_FLAG_CUPBID, "Assets/Prefab/Npc/NPCUI/CupBid/pfNpcFlag_CupBid.prefab"
        },
        {
            NpcFlagType.NPC_FLAG_CUPBE_BID, "Assets/Prefab/Npc/NPCUI/CupBid/pfNpcFlag_CupBeBid.prefab"
        }
    };

    public int m_nNpcID;
    public int m_nNpcResID;
    public NpcResTemplate m_NpcResTemplate;
    /// <summary>
    /// Buffers the positions read from the block. UpdateRepresentPos feeds it every frame, and the
    /// move code lerps toward its last element.
    /// </summary>
    private XPositionFrameBuffer m_PosFrame;
    /// <summary>
    /// A copy of the core's block, not a view of it. Writing a field here changes only this copy,
    /// so anything the core must see is written through m_pointer and then copied back by
    /// CreatedRepDataPtr.
    /// </summary>
    public NpcRepresentData m_RepData;
    public nint m_RepDataPtr;
    /// <summary>
    /// Typed view of m_RepDataPtr. It is set only while that pointer is positive and is nulled by
    /// RemoveRepDataPtr.
    /// </summary>
    private unsafe NpcRepresentData* m_pointer;
    public byte m_byActId;
    public int m_nActFrame;
    public int m_nTotalFrame;
    /// <summary>
    /// The last HP pushed to the blood bar. UpdateHeadTop compares the block against these two
    /// values to spot a change.
    /// </summary>
    private long m_nCurHP;
    private long m_nMaxHP;
    public Transform m_Transform;
    public GameObject m_Object;
    public Vector3 m_vePos;
    public bool m_bIsMe;
    public bool m_bNotifyBossHP;
    public byte m_byCurBloodType;
    public byte m_byCurNameType;
    public byte m_byDoing;
    /// <summary>
    /// Current uniform scale. UpdateChangeSize moves it toward m_fDstSize at m_fSizeSpeed units per
    /// second; a speed of 999999 marks a size that was applied at once.
    /// </summary>
    private float m_fCurSize;
    private float m_fDstSize;
    private float m_fSizeSpeed;
    public int m_nFightMode;
    private float m_TargetPosX;
    private float m_TargetPosY;
    public int m_nMasterNpcID;
    public int m_nSeries;
    public int m_nKind;
    public int m_nBloodStyle;
    public byte m_byWeaponState;
    public float forceY;
    public Transform m_FeatureRoot;
    public Dictionary<SpeStateType, bool> m_SpeStateTypeDict = new Dictionary<SpeStateType, bool>();
    public NpcSound m_Sound;
    public bool m_bInTalkRange;
    public bool m_bInBossHpRange;
    public int m_nTalkType;
    public int m_nLevel;
    private bool m_bSelfYinShen;
    private string m_szFactionName;
    public NpcAfterimageEffect AfterimageEffect;
    public NpcFlyText m_FlyTextUI;
    public NpcSlot slot;
    public NpcAction _CurAction;
    public Direction _CurRepresentDir;
    public float _CurAnimSpeed;
    /// <summary>
    /// The block speed seen at the previous check. ActiveAttribute scales the animation speed by
    /// the ratio of the new speed to this one.
    /// </summary>
    private int _LastSpeed;
    public int _LogicDir;
    /// <summary>
    /// Action handlers indexed by NpcAction value. InitActionMap fills the array and DoAction calls
    /// through it.
    /// </summary>
    private Action<bool>[] _ActionFuncMap;
    /// <summary>
    /// These flags are raised by the action handlers or by a changed block and consumed once each:
    /// animation in LateUpdate, HP, position, blood type and name type in UpdateHeadTop.
    /// </summary>
    private bool _NeedUpdateAnimation;
    private Vector3 _NewNpcPos;
    private Vector3 _NpcModelRootPos;
    private Vector3 _TempPosCache;
    private bool _bMove;
    private bool _NeedUpdateBloodType;
    private bool _NeedUpdateNameType;
    private bool _NeedUpdateHP;
    private bool _NeedUpdatePos;
    private NpcArrowAnimator _ArrowAnimator;
    private Transform _ArrowTransform;
    private string _TongTitle;
    private int _Camp;
    private string _HonorTitle;
    private string _HonorColor;
    private string _Title;
    private int _TitleColorID;
    private int _TitleGTopColor;
    private int _TitleGBottomColor;
    private int _TitleOutlineColor;
    private int _TitleOutlineAlpha;
    private int _TitleEffectResID;
    private int _TitleBGEffectResID;
    private int _NameColorID;
    private int _NameColorDynamicID;
    private string _OriginName;
    private UESBloodBar _BloodBarUI;
    private bool _RideVisable;
    private bool _SitVisable;
    public bool _IsFriend;
    [SerializeField]
    private Vector3 _BloodBarSlotPosition;
    private float fBloodBarHeight;
    public NpcBloodType _BloodType;
    public GameObject m_EffectBody;
    public GameObject m_EffectFoot;
    private Dictionary<int, SkillAnimator> m_CommonEffect = new Dictionary<int, SkillAnimator>();
    private HashSet<int> m_CommonEffectHaveFlag = new HashSet<int>();
    private List<SkillAnimator> m_CastEffect = new List<SkillAnimator>();
    private List<SkillAnimator> m_CollisionEffect = new List<SkillAnimator>();
    private List<SkillAnimator> m_TitleEffect = new List<SkillAnimator>();
    private static Vector3 _vTmpEffectPos;
    /// <summary>
    /// Built parts indexed by PlayerPart value. Direction, animation, sort order and range hiding
    /// are pushed to every non-null entry.
    /// </summary>
    public NpcAnimator[] _FeaturePartList = new NpcAnimator[8];
    public NpcAnimator ShadowAnimator;
    /// <summary>
    /// The same parts keyed by PlayerPart. This map is what colour, alpha and release loops walk,
    /// and CreatePart copies each entry into _FeaturePartList.
    /// </summary>
    private Dictionary<PlayerPart, NpcAnimator> _FeaturePartObjMap = new Dictionary<PlayerPart, NpcAnimator>();
    /// <summary>
    /// _CurrentChangingFeature is the change being loaded, _FeatureParam is the data the parts are
    /// built from, and _WaitingChangeFeature is a change that UpdateFeature applies on a later
    /// frame.
    /// </summary>
    private PlayerFeatureData _CurrentChangingFeature;
    private PlayerFeatureData _WaitingChangeFeature;
    private PlayerFeatureData _FeatureParam;
    private int _CurrentColorID;
    /// <summary>
    /// True for each part whose asset is still loading. A part counts as done once its load
    /// callback sets it false, and an empty map counts as all done.
    /// </summary>
    private Dictionary<PlayerRepresentPart, bool> PartInitFlagMap = new Dictionary<PlayerRepresentPart, bool>();
    private GameObject m_FightRangeObject;
    private Vector3 m_CurScale;
    private bool m_bShowState;
    /// <summary>
    /// Live flag objects by flag type, at most one per type.
    /// </summary>
    private Dictionary<int, GameObject> _FlagMap = new Dictionary<int, GameObject>();
    public UESHead _HeadTextUI;
    [SerializeField]
    private Vector3 _HeadTextSlotPosition;
    private float fHeadTextHeight;
    /// <summary>
    /// Bits from NpcRepresentMask that say which of model, shadow, blood bar and head text this NPC
    /// shows. HasRepresentMask passes when any bit is shared.
    /// </summary>
    public int _RepresentMask;
    public Dictionary<NpcRepresentMask, NpcRepresentState> _RepresentState = new Dictionary<NpcRepresentMask, NpcRepresentState>();
    /// <summary>
    /// Set only in SetRepresentMask. While it is false, UpdateHeadTop drops its pending updates and
    /// the title setters leave the head text alone.
    /// </summary>
    public bool bRepresent;
    public bool _IsVisable;
    /// <summary>
    /// Guards SetOutRangeHide so that each hide or show runs once per change of range.
    /// </summary>
    public bool _isHideByRange;
    public bool _hasNpcFrame;
    private Transform _ShadowTransform;
    private Transform _SkillCasterTrans;
    private GameObject m_SkillLockRangeObject;
    private Vector3 m_CurSkillLockRangeScale;
    private bool m_bShowSkillLockRangeState;

    /// <summary>
    /// Must run before the first Update. It caches the transform that ChangeSize, the collider and
    /// every root rely on, which is why those calls come after the two assignments below. A zero
    /// resource ID leaves no template; an unknown ID is logged and also leaves the template null.
    /// </summary>
    public void InitData(int nNpcID, int nResID, int nKind, bool bIsMe, int nBloodStyle, bool bShowShadow, int nTalkType)
    {
        m_nNpcID = nNpcID;
        m_nNpcResID = nResID;
        if (nResID != 0)
        {
            NpcResTemplate npcResTemplate = NpcResetTabManager.Instance.GetNpcResTemplate(nResID);
            m_NpcResTemplate = npcResTemplate;
            if (npcResTemplate == null)
            {
                XLogger.Error("Npc.InitData HavResPath is false,nNpcResID:" + nResID, null);
            }
        }
        else
        {
            m_NpcResTemplate = null;
        }
        m_Transform = transform;
        m_Object = gameObject;
        m_nKind = nKind;
        m_bIsMe = bIsMe;
        m_nBloodStyle = nBloodStyle;
        m_nTalkType = nTalkType;
        m_PosFrame = new XPositionFrameBuffer(m_vePos);
        // The core allocates the block, and its pointer is copied into m_RepData right away so the
        // first frame reads real values.
        m_RepDataPtr = NpcManager.Instance.CreateNpcRepresent();
        CreatedRepDataPtr();
        // A speed above 999999 makes ChangeSize apply the size at once: the scale becomes 1
        // immediately and m_fSizeSpeed is left at 999999.
        ChangeSize(1U, 999999999f);
        CreateBoxCollider();
        CreateSound();
        // The roots the NPC's effects hang on.
        CreateEffectRoot();
        CreateSkillCaster();
        // The local player's template gets its own shadow prefab. The shadow loads asynchronously
        // and is parented in OnShadowLoadFinish.
        if (bShowShadow)
        {
            if (m_nNpcResID == (int)(NpcManager.Instance.LocalPlayerTemplateID))
            {
                CreateShadow("Assets/Prefab/Npc/PlayerShadow.prefab");
            }
            else
            {
                CreateShadow("Assets/Prefab/Npc/NpcShadow.prefab");
            }
        }
        // Head text exists for the local player and for every blood style except
        // NPC_BLOODBAR_NOW_NOSERIES.
        if (m_bIsMe || m_nBloodStyle != NpcBloodStyle.NPC_BLOODBAR_NOW_NOSERIES)
        {
            CreateHeadText();
        }
        // Fight range and skill lock range belong to the local player only.
        if (bIsMe)
        {
            CreateFightRange();
            CreateSkillLockRange();
        }
    }

    /// <summary>
    /// Adds a trigger BoxCollider and an NpcShell only in 3D mode without cell colliders; in every
    /// other mode this adds nothing. The object is moved onto the world's NPC layer.
    /// </summary>
    private void CreateBoxCollider()
    {
        if (!GlobalSettings.UseUnity3D || GlobalSettings.UseUnity3DCellCollider)
        {
            return;
        }
        NpcShell npcShell = this.m_Transform.gameObject.AddComponent<NpcShell>();
        BoxCollider boxCollider = this.m_Transform.gameObject.AddComponent<BoxCollider>();
        boxCollider.isTrigger = true;
        npcShell.Initialize(boxCollider);
        this.m_Transform.gameObject.layer = (int)World.CurWorld.NpcLayer;
    }

    /// <summary>
    /// Maps a mode to blood colour type 16 * (1 + mode), so mode 0 gives 16 and mode 1 gives 32.
    /// The colour is sent only when the mode changes, and BloodBar_SetColorType skips an unchanged
    /// type as well.
    /// </summary>
    public void SetFightMode(int nMode)
    {
        if (m_nFightMode != nMode)
        {
            BloodBar_SetColorType((NpcBloodType)(16 * (1 + nMode)));
            m_nFightMode = nMode;
        }
    }

    public void OnLeaveMap()
    {
        ClearAllEffect();
    }

    public void UpdateCurName()
    {
        HeadText_SetNameColorID();
    }

    /// <summary>
    /// Applies a special state only when it differs from the recorded one, so repeated add or
    /// remove calls reach AddSpecialState or RemoveSpecialState once. The record is written after
    /// that call, and OnRecycle clears it so a reused NPC starts with no recorded states.
    /// </summary>
    public void UpdateSpecialState(SpeStateType state, bool bAdd)
    {
        switch (state)
        {
            default:
            {
                if (m_SpeStateTypeDict.TryGetValue(state, out bool current) && current == bAdd)
                {
                    return;
                }
                if (bAdd)
                {
                    AddSpecialState(state);
                }
                else
                {
                    RemoveSpecialState(state);
                }
                m_SpeStateTypeDict[state] = bAdd;
                return;
            }
            case SpeStateType.Dark:
            case SpeStateType.Sleep:
            case SpeStateType.Fear:
            case SpeStateType.Stun:
            case SpeStateType.Fixed:
            case SpeStateType.Confuse:
            case SpeStateType.Freeze:
            case SpeStateType.Poison:
            {
                if (m_SpeStateTypeDict.TryGetValue(state, out bool value) && value == bAdd)
                {
                    return;
                }
                if (bAdd)
                {
                    AddSpecialState(state);
                }
                else
                {
                    RemoveSpecialState(state);
                }
                m_SpeStateTypeDict[state] = bAdd;
                return;
            }
        }
    }

    /// <summary>
    /// For another NPC, Hide hides the head text and other states change nothing here. For the
    /// local player, every state is sent to the notice centre as command 5 with the state's value
    /// and true.
    /// </summary>
    public void AddSpecialState(SpeStateType state)
    {
        if (state == SpeStateType.Hide && !m_bIsMe)
        {
            HeadText_SetVisable(false);
        }
        if (m_bIsMe)
        {
            NpcManager.Instance.noticeCenter.SendCmd<int, bool>(5, (int)state, true);
        }
    }

    /// <summary>
    /// Mirrors AddSpecialState: it restores another NPC's head text for Hide, or sends false for
    /// the local player.
    /// </summary>
    public void RemoveSpecialState(SpeStateType state)
    {
        if (state == SpeStateType.Hide && !m_bIsMe)
        {
            HeadText_SetVisable(true);
        }
        if (m_bIsMe)
        {
            NpcManager.Instance.noticeCenter.SendCmd<int, bool>(5, (int)state, false);
        }
    }

    public string GetOriName()
    {
        return _OriginName;

    }

    public void ResetName()
    {
        HeadText_SetNameColorID();
    }

    /// <summary>
    /// Resets the component for reuse. Scales go back to one first, because UdpateEffectBody leaves
    /// the effect roots at the inverse of the NPC's scale. Then effects, caster, parts, arrow, head
    /// text, blood bar, both ranges and all flags (type 0) are released. Slot positions and the
    /// state record are zeroed so nothing carries over to the next NPC.
    /// </summary>
    public void OnRecycle()
    {
        m_Transform.localScale = Vector3.one;
        if (m_EffectBody != null)
        {
            m_EffectBody.transform.localScale = Vector3.one;
        }
        if (m_EffectFoot != null)
        {
            m_EffectFoot.transform.localScale = Vector3.one;
        }

        ClearAllEffect();
        ClearSkillCaster();
        ClearFeature();
        ClearArrow();
        ClearHeadText();
        ClearBloodBar();
        ShowFightRange(false, 0U);
        ShowSkillLockRange(false, 0U);
        RemoveFlag(0);
        _BloodBarSlotPosition.Set(0f, 0f, 0f);
        _HeadTextSlotPosition.Set(0f, 0f, 0f);
        m_SpeStateTypeDict.Clear();
    }

    /// <summary>
    /// Only forgets the block pointer and the position buffer; it frees neither of them itself.
    /// </summary>
    private void OnDestroy()
    {
        if (m_RepDataPtr != 0)
        {
            RemoveRepDataPtr();
        }
        if (m_PosFrame != null)
        {
            m_PosFrame = null;
        }
    }

    /// <summary>
    /// Re-reads the block into m_RepData. A zero or negative pointer returns at once and leaves the
    /// previous copy and m_pointer unchanged. Every write through m_pointer and every registration
    /// must be followed by this call, or later reads see stale values.
    /// </summary>
    private unsafe void CreatedRepDataPtr()
    {
        if (m_RepDataPtr <= 0)
        {
            return;
        }
        m_pointer = (NpcRepresentData*)m_RepDataPtr;
        m_RepData = m_pointer[0];
    }

    /// <summary>
    /// Drops the copy, the typed pointer and the raw pointer. After this, CreatedRepDataPtr no
    /// longer reads anything.
    /// </summary>
    public unsafe void RemoveRepDataPtr()
    {
        m_RepData = default(NpcRepresentData);
        m_pointer = null;
        m_RepDataPtr = 0;
    }

    public void SetWeaponState(int nWeaponState)
    {
        m_byWeaponState = (byte)nWeaponState;
    }

    /// <summary>
    /// Sends this NPC's position to NpcManager, then re-reads the block because the registration
    /// passes it along. The local player is skipped.
    /// </summary>
    private void ProcSceneOcclusion(Vector3 newNpcPos, bool bMove)
    {
        if (m_bIsMe)
        {
            return;
        }
        Vector3 position = m_Transform.position;
        // Height is raised by one template toggle only, tested in the order ride, mantle, sit.
        if (GameAPI.api.bTmplRideToggleSet1(m_nNpcResID))
        {
            position += new Vector3(0f,
                GameAPI.api.fGetTemplateRideHeight(m_nNpcResID), 0f);
        }
        else if (GameAPI.api.bTmplMantleToggleSet1(m_nNpcResID))
        {
            position += new Vector3(0f,
                GameAPI.api.fGetTMplMantleHeight(m_nNpcResID), 0f);
        }
        else if (GameAPI.api.bTmplSitToggleSet1(m_nNpcResID))
        {
            position += new Vector3(0f,
                GameAPI.api.fGetSitHeight(m_nNpcResID), 0f);
        }

        // X and Z are multiplied by 64 to go back to the block's units, so a position of (10, y,
        // 3) is sent as (640, y, 192). bMove is passed as 1 or 0.
        NpcManager.Instance.RegisterNewNpcpRepresentData1(
            m_nNpcID,
            position.x * 64f,
            position.y,
            position.z * 64f,
            bMove ? 1 : 0, m_RepData);
        CreatedRepDataPtr();
    }

    /// <summary>
    /// A non-positive size becomes 1. A speed in (0, 999999] starts a gradual change that
    /// UpdateChangeSize carries out. A zero, negative or larger speed applies the size at once and
    /// sets the scale. For example, ChangeSize(2, 4) from size 1 reaches 2 after a quarter of a
    /// second.
    /// </summary>
    public void ChangeSize(float fSize, float fSpeed = 999999f)
    {
        if (fSize <= 0f)
        {
            fSize = 1f;
        }
        m_fDstSize = fSize;
        if (fSpeed > 0f && fSpeed <= 999999f)
        {
            m_fSizeSpeed = fSpeed;
            return;
        }
        m_fCurSize = m_fDstSize;
        m_fSizeSpeed = 999999f;
        m_Transform.localScale = new Vector3(m_fCurSize, m_fCurSize, m_fCurSize);
    }

    public bool IsPlayerKind()
    {
        return m_nKind == (int)NpcKind.npc_kind_player;
    }

    public KE_NPC_DOING GetDoing()
    {
        return (KE_NPC_DOING)m_byDoing;
    }

    /// <summary>
    /// The sound object is a child of the NPC, so it moves with it.
    /// </summary>
    private void CreateSound()
    {
        GameObject sound = new GameObject("Sound");
        sound.transform.parent = m_Transform;
        m_Sound = sound.AddComponent<NpcSound>();
    }

    /// <summary>
    /// Stores the level and passes it to the blood bar, if one exists, and to NpcManager's static
    /// level setter.
    /// </summary>
    public void SetLevel(int nLevel)
    {
        m_nLevel = nLevel;
        _BloodBarUI?.SetLevel(nLevel);
#pragma warning disable CS0618 // 类型或成员已过时
        NpcManager.nSetNpcLevel(nLevel);
#pragma warning restore CS0618 // 类型或成员已过时
    }

    /// <summary>
    /// Creates the fly text once, one unit below the NPC's origin. SetRepresentMask calls this only
    /// when a cup-bid flag is shown, and CppEvent_DoFlyChar logs instead of flying text when none
    /// exists.
    /// </summary>
    private void CreateFlyText()
    {
        if (m_FlyTextUI == null)
        {
            GameObject flyText = ResourceManager.Instance.NewObject(NpcManager._FlyFontPath) as GameObject;
            m_FlyTextUI = flyText.GetComponent<NpcFlyText>();
            m_FlyTextUI.transform.parent = m_Transform;
            m_FlyTextUI.transform.localPosition = new Vector3(0f, -1f, 0f);
            m_FlyTextUI._BaseY = -1f;
        }
    }

    private void ClearFlyText()
    {
        if (m_FlyTextUI != null)
        {
            UnityEngine.Object.Destroy(m_FlyTextUI.gameObject);
        }
        m_FlyTextUI = null;
    }

    public void UpdateFactionName()
    {
        HeadText_SetNameColorID();
    }

    /// <summary>
    /// Must run before DoAction, which indexes the array directly by action value. The array has 43
    /// entries, but only indexes 0 to 8 get handlers here.
    /// </summary>
    public void InitActionMap()
    {
        _ActionFuncMap = new Action<bool>[43];
        _ActionFuncMap[0] = new Action<bool>(FightStand);
        _ActionFuncMap[1] = new Action<bool>(FightRun);
        _ActionFuncMap[2] = new Action<bool>(Wound);
        _ActionFuncMap[3] = new Action<bool>(Die);
        _ActionFuncMap[4] = new Action<bool>(Attack1);
        _ActionFuncMap[5] = new Action<bool>(Attack2);
        _ActionFuncMap[6] = new Action<bool>(Magic);
        _ActionFuncMap[7] = new Action<bool>(SitDown);
        _ActionFuncMap[8] = new Action<bool>(JunpFly);
    }

    /// <summary>
    /// The slot sees the old and new action first, then the handler runs and overwrites _CurAction.
    /// bForce is passed through to the handler.
    /// </summary>
    private void DoAction(NpcAction eAction, bool bForce = false)
    {
        if (slot != null)
        {
            slot.OnActionChange(_CurAction, eAction);
        }
        _ActionFuncMap[(int)eAction](bForce);
    }

    /// <summary>
    /// Sets the stand action at normal speed. An NPC without a master also gets blood type 32 if it
    /// is a player and name type 1, and a resized NPC is set back to size 1 at once. All three
    /// update flags are raised, so while represented the next UpdateHeadTop replaces these types
    /// with the block's values.
    /// </summary>
    public void FightStand(bool force = false)
    {
        _CurAction = NpcAction.FightStand;
        _CurAnimSpeed = 1f;
        m_byActId = 0;
        m_nActFrame = 0;
        if (m_nMasterNpcID == 0)
        {
            if (IsPlayerKind())
            {
                m_byCurBloodType = 32;
            }
            m_byCurNameType = 1;
            if (m_fDstSize != 1f)
            {
                ChangeSize(1f, 999999f);
            }
        }
        _NeedUpdateAnimation = true;
        _NeedUpdateBloodType = true;
        _NeedUpdateNameType = true;
    }

    /// <summary>
    /// Starts at frame 2 rather than 0 and raises only the animation flag.
    /// </summary>
    public void FightRun(bool force = false)
    {
        _CurAction = NpcAction.FightRun;
        _CurAnimSpeed = 1f;
        m_byActId = 0;
        m_nActFrame = 2;
        _NeedUpdateAnimation = true;
    }

    public void Wound(bool force = false)
    {
        _CurAction = NpcAction.Wound;
        m_byActId = 5;
        m_nActFrame = 0;
        _NeedUpdateAnimation = true;
    }

    /// <summary>
    /// Plays at 0.15 speed. If the block's hit-back flag is set, it is cleared in the block.
    /// </summary>
    public void Die(bool force = false)
    {
        _CurAction = NpcAction.Die;
        _CurAnimSpeed = 0.15f;
        m_byActId = 6;
        m_nActFrame = 0;
        _NeedUpdateAnimation = true;
        if (m_RepData.nHitBackFlag != 0)
        {
            // Cleared in the block itself, which CreatedRepDataPtr copies back.
            unsafe { m_pointer->nHitBackFlag = 0; }
            CreatedRepDataPtr();
        }
    }

    public void Attack1(bool force = false)
    {
        _CurAction = NpcAction.Attack1;
        m_byActId = 2;
        m_nActFrame = 0;
        _NeedUpdateAnimation = true;
    }

    public void Attack2(bool force = false)
    {
        _CurAction = NpcAction.Attack2;
        m_byActId = 3;
        m_nActFrame = 0;
        _NeedUpdateAnimation = true;
    }

    public void Magic(bool force = false)
    {
        _CurAction = NpcAction.Magic;
        m_byActId = 4;
        m_nActFrame = 0;
        _NeedUpdateAnimation = true;
    }

    /// <summary>
    /// Sitting and jumping both reset speed to 1 and start from frame 0.
    /// </summary>
    public void SitDown(bool force = false)
    {
        _CurAction = NpcAction.SitDown;
        _CurAnimSpeed = 1f;
        m_byActId = 9;
        m_nActFrame = 0;
        _NeedUpdateAnimation = true;
    }

    public void JunpFly(bool force = false)
    {
        _CurAction = NpcAction.JunpFly;
        _CurAnimSpeed = 1f;
        m_byActId = 10;
        m_nActFrame = 0;
        _NeedUpdateAnimation = true;
    }

    /// <summary>
    /// Stores the logic direction and derives the represent direction as (8 - nDir) % 8. For 0 to 7
    /// this maps 0 to 0, 1 to 7, 2 to 6 and 7 to 1. The block's direction is written only when it
    /// differs.
    /// </summary>
    public void ChangeLogicDir(int nDir)
    {
        _LogicDir = nDir;
        _CurRepresentDir = (Direction)((8 - nDir) % 8);
        if (m_RepData.m_nDir != (int)_CurRepresentDir)
        {
            // Written into the block itself, which CreatedRepDataPtr copies back.
            unsafe { m_pointer->m_nDir = (int)_CurRepresentDir; }
            CreatedRepDataPtr();
        }
        // Parts and the arrow take the logic direction. The sound gets the represent direction
        // only when block flag 97 is set.
        foreach (NpcAnimator npcAnimator in _FeaturePartList)
        {
            if (npcAnimator != null)
            {
                npcAnimator.SetDir(_LogicDir);
            }
        }
        SetArrowDir(_LogicDir);
        if (m_RepData.nBytesFlag.IsBitSet(97))
        {
            m_Sound.OnFightChangeDir(_CurRepresentDir);
        }
        // Unless block flag 72 is set, the transform turns -45 degrees for each step away from
        // Direction.Bottom, and only when the angle differs.
        if (!m_RepData.nBytesFlag.IsBitSet(72) && m_Transform.localRotation.eulerAngles.y != -45 * (nDir - (int)Direction.Bottom))
        {
            m_Transform.localRotation = Quaternion.Euler(0f, -45 * (nDir - (int)Direction.Bottom), 0f);
        }
    }

    public void Active()
    {
        gameObject.SetActive(true);
        NpcManager.Instance.ActiveNpcFeature(m_nNpcID);
    }

    /// <summary>
    /// An NPC that is represented but has no feature root and no body ID only updates size and
    /// position, and skips the head top. Otherwise, while active, it applies block changes to the
    /// action, then pending features, size and position. The head top refreshes even when the
    /// object is inactive. Animations run later, in LateUpdate, so they see the actions chosen
    /// here.
    /// </summary>
    public void Update()
    {
        if (bRepresent && m_FeatureRoot == null && m_RepData.nFeatureResID[(int)FeatureType.FTBody] == 0)
        {
            UpdateChangeSize();
            UpdateRepresentPos();
            UpdateNonFeaturePos();
            return;
        }
        if (gameObject.activeInHierarchy && isActiveAndEnabled)
        {
            ActiveAttribute();
            UpdateFeature();
            UpdateChangeSize();
            UpdateRepresentPos();
        }
        UpdateHeadTop();
    }

    /// <summary>
    /// Plays queued animations, then fixes part sorting, and places an NPC without feature root
    /// after Update has chosen its action.
    /// </summary>
    public void LateUpdate()
    {
        if (bRepresent && gameObject.activeInHierarchy && isActiveAndEnabled)
        {
            UpdateAnimation();
            UpdatePartOrder();
            UpdateNonFeaturePos();
        }
    }

    /// <summary>
    /// Needs a slot; without one, no action or speed change is taken from the block.
    /// </summary>
    private void ActiveAttribute()
    {
        if (slot == null)
        {
            return;
        }
        // What the core's block says the NPC does picks its action.
        if (m_byDoing != m_RepData.m_byDoing)
        {
            m_byDoing = m_RepData.m_byDoing;
            ActiveAction();
        }
        // Speeds scale by ratio: going from 10 to 15 turns an animation speed of 1 into 1.5. A
        // change from or to zero only records the new value, which avoids dividing by zero and
        // leaving the animation speed at zero.
        if (_LastSpeed != m_RepData.m_nSpeed)
        {
            if (_LastSpeed == 0 || m_RepData.m_nSpeed == 0)
            {
                _LastSpeed = m_RepData.m_nSpeed;
                return;
            }
            _CurAnimSpeed *= 1f * m_RepData.m_nSpeed / _LastSpeed;
            _LastSpeed = m_RepData.m_nSpeed;
        }
    }

    /// <summary>
    /// The Wound special state overrides whatever the NPC is doing. A skill picks Attack1, Attack2
    /// or Magic from the block's active cast, and any other cast value falls back to Attack1.
    /// Doings not listed leave the current action unchanged.
    /// </summary>
    private void ActiveAction(bool bForce = false)
    {
        if (NpcSpecState.ContainsFlag(NpcSpecState.Wound, m_RepData.nSpecState))
        {
            DoAction(NpcAction.Wound, bForce);
            return;
        }
        switch (GetDoing())
        {
            case KE_NPC_DOING.do_stand:
                DoAction(NpcAction.FightStand, bForce);
                return;
            case KE_NPC_DOING.do_run:
                DoAction(NpcAction.FightRun, bForce);
                return;
            case KE_NPC_DOING.do_skill:
                switch (m_RepData.nActiveCast)
                {
                    case 0:
                        DoAction(NpcAction.Attack1, bForce);
                        return;
                    case 1:
                        DoAction(NpcAction.Attack2, bForce);
                        return;
                    case 2:
                        DoAction(NpcAction.Magic, bForce);
                        return;
                    default:
                        DoAction(NpcAction.Attack1, bForce);
                        return;
                }
            case KE_NPC_DOING.do_sit:
                DoAction(NpcAction.SitDown, bForce);
                return;
            default:
                return;
        }
    }

    /// <summary>
    /// Applies a queued feature change once and clears it. The wind part is passed as 0.
    /// </summary>
    private void UpdateFeature()
    {
        if (_WaitingChangeFeature != null)
        {
            NpcChangeFeature(_WaitingChangeFeature.nNpcResID, _WaitingChangeFeature.nFeatureResID[(int)FeatureType.FTBody], _WaitingChangeFeature.nFeatureResID[(int)FeatureType.FTWeapon], _WaitingChangeFeature.nFeatureResID[(int)FeatureType.FTMantle], _WaitingChangeFeature.nFeatureResID[(int)FeatureType.FTRide], _WaitingChangeFeature.nFeatureResID[(int)FeatureType.FTHead], 0, _WaitingChangeFeature.nFeatureResID[(int)FeatureType.FTWeaponEffect], _WaitingChangeFeature.nSex);
            _WaitingChangeFeature = null;
        }
    }

    /// <summary>
    /// Runs once nothing is pending, after ResetHeight places the head-top UI. It needs a body
    /// entry in the map, which is read by direct index.
    /// </summary>
    private void OnAllFeatureLoadFinish()
    {
        foreach (var item in _FeatureParam.nFeatureResID)
        {
            XLogger.Debug("FT " + item, null);
        }
        ResetHeight();
        BodyAnimator bodyPart = (BodyAnimator)_FeaturePartObjMap[PlayerPart.body];
        WeaponAnimator weaponAnimator = (WeaponAnimator)_FeaturePartObjMap.GetValueOrDefault(PlayerPart.right_weapon);
        bool maskNarrowed = false;
        // Three block flags, tested in order, narrow the mask to Feature, Shadow or BloodBar; when
        // none is set the mask becomes 7.
        if (m_RepData.nRepresentFlag.IsBitSet(15))
        {
            _RepresentMask = (int)NpcRepresentMask.Feature;
            maskNarrowed = true;
        }
        else
        {
            if (m_RepData.nRepresentFlag.IsBitSet(29))
            {
                _RepresentMask = (int)NpcRepresentMask.Shadow;
                maskNarrowed = true;
            }
            else
            {
                if (m_RepData.nRepresentFlag.IsBitSet(53))
                {
                    _RepresentMask = (int)NpcRepresentMask.BloodBar;
                    maskNarrowed = true;
                }
                else
                {
                    _RepresentMask = 7;
                }
            }
        }
        // Weapon and mantle IDs go into the must set when the body declares a position for them,
        // and the mantle receives that set. An arrow-type weapon is moved under the slot's right
        // hand.
        HashSet<int> mustResIds = new HashSet<int>();
        if (_FeatureParam.nWeaponResID != 0)
        {
            WeaponType weaponType = (WeaponType)NpcFeatureTypeResetTable.Instance.GetWeaponTypeByResID(_FeatureParam.nWeaponResID);
            if (bodyPart.WeaponPosType > 0)
            {
                mustResIds.Add(_FeatureParam.nWeaponResID);
            }
            if (weaponType == WeaponType.WT_ARROW)
            {
                weaponAnimator.SetParentTransform(slot.m_Right);
            }
            if (maskNarrowed && FeatureResIDMust.MustWeapon.Contains(_FeatureParam.nWeaponResID))
            {
                weaponAnimator.SetMust(true);
            }
        }
        if (_FeatureParam.nMantleResID != 0)
        {
            MantleAnimator mantleAnimator = (MantleAnimator)_FeaturePartObjMap[PlayerPart.mantle];
            if (bodyPart.MantlePosType > 0)
            {
                mustResIds.Add(_FeatureParam.nMantleResID);
            }
            mantleAnimator.SetMustResIds(mustResIds);
        }
        if (maskNarrowed && _FeatureParam.nHeadResID > 0 && FeatureResIDMust.MustFeature[FeatureType.FTHead].Contains(_FeatureParam.nHeadResID))
        {
            ((HeadAnimator)_FeaturePartObjMap[PlayerPart.head]).SetMust(true);
        }
        // When the mask was narrowed and a body exists, the Animator and every part are switched
        // back on and any running perform is cancelled.
        if (maskNarrowed && _FeatureParam.nBodyResID > 0)
        {
            GetComponent<Animator>().enabled = true;
            foreach (var item in _FeaturePartObjMap)
            {
                item.Value.gameObject.SetActive(true);
                item.Value.GetComponent<BaseNpcAnimator>().CancelPerform();
            }
        }
        // Clears every pending flag and ends the current change.
        foreach (var item in PartInitFlagMap.Keys.ToList<PlayerRepresentPart>())
        {
            PartInitFlagMap[item] = false;
        }
        _CurrentChangingFeature = null;
    }

    /// <summary>
    /// When not represented, the head text is emptied and the blood bar hidden instead of being
    /// moved.
    /// </summary>
    private void ResetHeight()
    {
        if (bRepresent)
        {
            HeadText_ResetHeight();
            BloodBar_ResetHeight();
            return;
        }
        if (_HeadTextUI != null)
        {
            _HeadTextUI.SetText(string.Empty);
        }
        if (_BloodBarUI != null)
        {
            _BloodBarUI.SetVisable(false);
        }
    }

    /// <summary>
    /// Gives both effect roots the inverse of the NPC's scale so effects keep their own size; at
    /// scale 2 the roots get 0.5.
    /// </summary>
    private void UdpateEffectBody()
    {
        if (m_EffectBody != null)
        {
            m_EffectBody.transform.localScale = new Vector3(1f / m_Transform.localScale.x, 1f / m_Transform.localScale.y, 1f / m_Transform.localScale.z);
        }
        if (m_EffectFoot != null)
        {
            m_EffectFoot.transform.localScale = new Vector3(1f / m_Transform.localScale.x, 1f / m_Transform.localScale.y, 1f / m_Transform.localScale.z);
        }
    }

    /// <summary>
    /// Needs a slot. The NPC also counts as riding when anything is parented under the slot's
    /// rider.
    /// </summary>
    public bool IsRiding()
    {
        return m_RepData.nBytesFlag.IsBitSet(55) || slot.m_Rider.transform.childCount > 0;
    }

    /// <summary>
    /// The request is cleared before the flag check, so when block flag 63 is clear the pending
    /// animation is dropped, not deferred.
    /// </summary>
    private void UpdateAnimation()
    {
        if (_NeedUpdateAnimation)
        {
            _NeedUpdateAnimation = false;
            if (!m_RepData.nRepresentFlag.IsBitSet(63))
            {
                return;
            }
            foreach (var value in _FeaturePartList)
            {
                if (value == null)
                {
                    continue;
                }
                value.CurAction = _CurAction;
                value.RunAnim(_CurAnimSpeed);
            }
        }
    }

    /// <summary>
    /// Places an NPC that has no feature root but has the Feature bit. The lerp factor is deltaTime
    /// * 160, and Vector3.Lerp clamps it to 1, so at 60 frames a second (about 2.7) the transform
    /// lands on the buffer's last position. The occlusion update is told the NPC moved only when
    /// that position changed.
    /// </summary>
    private void UpdateNonFeaturePos()
    {
        if (m_FeatureRoot != null)
        {
            return;
        }
        if (!HasRepresentMask(NpcRepresentMask.Feature))
        {
            return;
        }
        Vector3 v = Vector3.Lerp(_NewNpcPos, m_PosFrame.matrix_lastElement, Time.deltaTime * 8f * 20f);
        m_Transform.localPosition = v;
        if (!_NpcModelRootPos.Equals(v))
        {
            _NpcModelRootPos = v;
            ProcSceneOcclusion(_NewNpcPos, true);
            return;
        }
        ProcSceneOcclusion(_NewNpcPos, false);
    }

    /// <summary>
    /// Converts the block's X and Y into world X and Z by dividing by 64 and keeps the current
    /// height, so 640 and 192 become (10, y, 3).
    /// </summary>
    private void UpdateRepresentPos()
    {
        if (HasRepresentMask(NpcRepresentMask.Feature))
        {
            // The block's position (64 units a cell) goes through the buffer, smoothed between the core's frames,
            // with parts or without: the shown point moves on first, so that a new position sets out from where it is now.
            m_PosFrame.Update();
            m_PosFrame.SetPosition(m_RepData.m_nX / 64f, m_vePos.y, m_RepData.m_nY / 64f, false);
        }
        // Only an NPC with a feature root is placed here; the rest are placed in
        // UpdateNonFeaturePos.
        if (m_FeatureRoot == null)
        {
            return;
        }
        if (HasRepresentMask(NpcRepresentMask.Feature))
        {
            Vector3 v = Vector3.Lerp(_NewNpcPos, m_PosFrame.matrix_lastElement, Time.deltaTime * 8f * 20f);
            if (!_NpcModelRootPos.Equals(v))
            {
                _NpcModelRootPos = v;
            }
            m_Transform.localPosition = v;
            ProcSceneOcclusion(_NewNpcPos, true);
        }
        else
        {
            // Without the Feature bit, the NPC sits at its parent's origin.
            if (m_Transform.localPosition != Vector3.zero)
            {
                m_Transform.localPosition = Vector3.zero;
            }
        }
    }

    /// <summary>
    /// Moves the size toward its target by deltaTime * speed, and takes the target when one step
    /// would reach or pass it. From 1 to 2 at speed 4 and 0.1 s per frame, the sizes are 1.4, 1.8,
    /// 2. Effect roots are rescaled with each change, and the occlusion update runs on every call,
    /// changed or not.
    /// </summary>
    private void UpdateChangeSize()
    {
        if (m_fCurSize != m_fDstSize)
        {
            if (Time.deltaTime * m_fSizeSpeed < Mathf.Abs(m_fDstSize - m_fCurSize))
            {
                int sign = -1;
                if (m_fDstSize - m_fCurSize > 0f)
                {
                    sign = 1;
                }
                m_fCurSize += Time.deltaTime * m_fSizeSpeed * sign;
            }
            else
            {
                m_fCurSize = m_fDstSize;
            }
            m_Transform.localScale = new Vector3(m_fCurSize, m_fCurSize, m_fCurSize);
            UdpateEffectBody();
        }
        ProcSceneOcclusion(_NewNpcPos, false);
    }

    private void UpdateHeadTop()
    {
        // The HP the core writes into the block shows on the next head update.
        if (m_RepData.m_nCurHP != m_nCurHP || m_RepData.m_nMaxHP != m_nMaxHP)
        {
            _NeedUpdateHP = true;
        }
        // The block's slot position maps (x, y, z) to (x, z, y), with x negated when block flag 61
        // is set.
        if (_NeedUpdatePos)
        {
            if (m_RepData.nBytesFlag.IsBitSet(61))
            {
                _BloodBarSlotPosition = new Vector3(-(long)m_RepData.nHNameBarSlotPos.x, m_RepData.nHNameBarSlotPos.z, (long)m_RepData.nHNameBarSlotPos.y);
            }
            else
            {
                _BloodBarSlotPosition = new Vector3((long)m_RepData.nHNameBarSlotPos.x, m_RepData.nHNameBarSlotPos.z, (long)m_RepData.nHNameBarSlotPos.y);
            }
            _NeedUpdatePos = false;
        }
        // When not represented, the pending flags are dropped so they are not replayed later.
        if (!bRepresent)
        {
            if (_NeedUpdateHP)
            {
                _NeedUpdateHP = false;
            }
            if (_NeedUpdateBloodType)
            {
                _NeedUpdateBloodType = false;
            }
            if (_NeedUpdateNameType)
            {
                _NeedUpdateNameType = false;
                return;
            }
        }
        else
        {
            if (_NeedUpdateHP)
            {
                _NeedUpdateHP = false;
                // A zero max is raised to 1 in the copy before it reaches SetHP and the bar.
                if (m_RepData.m_nMaxHP == 0)
                {
                    m_RepData.m_nMaxHP = 1L;
                }
                SetHP(m_RepData.m_nCurHP, m_RepData.m_nMaxHP);
            }
            if (_NeedUpdateBloodType)
            {
                _NeedUpdateBloodType = false;
                m_byCurBloodType = m_RepData.m_byBloodType;
                // Block flag 32 overrides the blood type with BLOOD_DEATH.
                if (m_RepData.nBytesFlag.IsBitSet(32))
                {
                    BloodBar_SetColorType(NpcBloodType.BLOOD_DEATH);
                }
                else
                {
                    BloodBar_SetColorType((NpcBloodType)m_byCurBloodType);
                }
            }
            if (_NeedUpdateNameType)
            {
                _NeedUpdateNameType = false;
                m_byCurNameType = m_RepData.m_byNameType;
                HeadText_SetNameColorIdByType((NpcNameType)m_byCurNameType);
            }
        }
    }

    /// <summary>
    /// The shadow and every built part recompute their sorting order after animation has run.
    /// </summary>
    private void UpdatePartOrder()
    {
        if (ShadowAnimator != null)
        {
            ShadowAnimator.LateUpdateSortingOrder();
        }
        for (int i = 0; i < _FeaturePartList.Length; i++)
        {
            if (_FeaturePartList[i] != null)
            {
                _FeaturePartList[i].LateUpdateSortingOrder();
            }
        }
    }

    /// <summary>
    /// Needs a slot. The pointer prefab is wrapped in an Arrow object under the slot's feature
    /// root, one unit down, and the wrapper carries the animator.
    /// </summary>
    private void CreateArrow()
    {
        if (_ArrowAnimator == null)
        {
            GameObject pointer = ResourceManager.Instance.NewObject("Assets/Prefab/SFX/Skill/Common/pfNpcPointer.prefab") as GameObject;
            _ArrowTransform = pointer.transform;
            GameObject arrow = new GameObject("Arrow");
            _ArrowTransform.SetParent(arrow.transform, false);
            arrow.transform.SetParent(slot.m_FeatureRoot.transform, false);
            _ArrowTransform.localPosition = new Vector3(0f, -1f, 0f);
            _ArrowAnimator = arrow.AddComponent<NpcArrowAnimator>();
        }
    }

    /// <summary>
    /// The direction is passed relative to Direction.Bottom; nothing happens without an arrow.
    /// </summary>
    public void SetArrowDir(int nLogicDir)
    {
        if (_ArrowAnimator == null)
        {
            return;
        }
        _ArrowAnimator.SetDir(nLogicDir - (int)Direction.Bottom);
    }

    /// <summary>
    /// The pointer goes back to the resource manager, while the wrapper and its animator, which
    /// were created in CreateArrow, are destroyed.
    /// </summary>
    public void ClearArrow()
    {
        if (_ArrowTransform != null)
        {
            _ArrowTransform.SetParent(null);
            ResourceManager.Instance.ReleaseObject(_ArrowTransform.gameObject);
            _ArrowTransform = null;
        }
        if (_ArrowAnimator != null)
        {
            GameObject arrow = _ArrowAnimator.gameObject;
            _ArrowAnimator.enabled = false;
            UnityEngine.Object.Destroy(_ArrowAnimator);
            _ArrowAnimator = null;
            UnityEngine.Object.Destroy(arrow);
        }
    }

    /// <summary>
    /// The arrow is shown or hidden by enabling its animator, and only a change is applied. The
    /// change is logged only when debug logging is allowed.
    /// </summary>
    public void SetArrowVisable(bool bVisable)
    {
        if (_ArrowAnimator != null && _ArrowAnimator.enabled != bVisable)
        {
            if (XSingleton<XDebug>.singleton.AllowLog)
            {
                XLogger.Info(string.Concat(new string[]
                {
                    "Npc ",
                    m_nNpcResID.ToString(),
                    " ",
                    m_nNpcID.ToString(),
                    " isArrow:",
                    bVisable.ToString()
                }), null);
            }
            _ArrowAnimator.enabled = bVisable;
        }
    }

    /// <summary>
    /// Acts only on a change. For the local player, NpcManager.MyNpc's title is refreshed before
    /// the new values are cached and sent to the bar.
    /// </summary>
    private void SetHP(long nCurHP, long nMaxHP)
    {
        if (m_nCurHP != nCurHP || m_nMaxHP != nMaxHP)
        {
            if (m_bIsMe)
            {
                NpcManager.MyNpc._HeadTextUI.UpdateTitle();
            }
            m_nCurHP = nCurHP;
            m_nMaxHP = nMaxHP;
            if (_BloodBarUI != null)
            {
                _BloodBarUI.SetHP(m_nCurHP, m_nMaxHP);
            }
        }
    }

    /// <summary>
    /// Created once, positioned at the slot position plus fBloodBarHeight on y.
    /// </summary>
    private void CreateBloodBar()
    {
        if (_BloodBarUI == null)
        {
            Vector3 vPos = _BloodBarSlotPosition + new Vector3(0f, fBloodBarHeight, 0f);
            _BloodBarUI = NpcBloodBarMgr.Instance.GetBloodBar(m_Transform, m_bIsMe, IsPlayerKind(), vPos);
        }
    }

    /// <summary>
    /// Detaches the bar and hands it back to NpcBloodBarMgr.
    /// </summary>
    public void ClearBloodBar()
    {
        if (_BloodBarUI != null)
        {
            _BloodBarUI.RemoveFromParent();
            NpcBloodBarMgr.Instance.ReleaseBloodBar(_BloodBarUI);
            _BloodBarUI = null;
        }
    }

    public void RestoreBloodBar()
    {
        if (_BloodBarUI != null)
        {
            NpcBloodBarMgr.Instance.RestoreBloodBar(_BloodBarUI);
        }
    }

    private void BloodBar_SetHP(long nCurHP, long nMaxHP)
    {
        if (_BloodBarUI != null)
        {
            _BloodBarUI.SetHP(nCurHP, nMaxHP);
        }
    }

    public void BloodBar_SetMP(long nCurMP, long nMaxMP)
    {
        if (_BloodBarUI != null)
        {
            _BloodBarUI.SetMP(nCurMP, nMaxMP);
        }
    }

    /// <summary>
    /// Bit 21 of the block's nBitFlags pins y to 90, whatever the slot and height;
    /// HeadText_ResetHeight does the same.
    /// </summary>
    private void BloodBar_ResetHeight()
    {
        Vector3 v = _BloodBarSlotPosition + new Vector3(0f, fBloodBarHeight, 0f);
        if (m_RepData.nBitFlags.IsBitSet(21))
        {
            v.y = 90f;
        }
        if (_BloodBarUI != null)
        {
            _BloodBarUI.SetPos(v);
        }
    }

    public void BloodBar_SetVisable(bool bVisable)
    {
        if (_BloodBarUI != null)
        {
            _BloodBarUI.SetVisable(bVisable);
        }
    }

    /// <summary>
    /// Only a changed type is stored and sent to the bar.
    /// </summary>
    public void BloodBar_SetColorType(NpcBloodType eBloodType)
    {
        if (_BloodType != eBloodType)
        {
            _BloodType = eBloodType;
            if (_BloodBarUI != null)
            {
                _BloodBarUI.SetColor(BloodBar_ColorType2Color(eBloodType));
            }
        }
    }

    /// <summary>
    /// Unlisted types fall to the last colour.
    /// </summary>
    private Color BloodBar_ColorType2Color(NpcBloodType eBloodType)
    {
        switch (eBloodType)
        {
            case NpcBloodType.BLOOD_RED:
                return new Color32(byte.MaxValue, 0, 30, byte.MaxValue);
            case NpcBloodType.BLOOD_YELLOW:
                return new Color32(byte.MaxValue, 200, 30, byte.MaxValue);
            case NpcBloodType.BLOOD_GLOD:
                return new Color32(byte.MaxValue, byte.MaxValue, 30, byte.MaxValue);
            case NpcBloodType.BLOOD_GREEN:
                return new Color32(30, byte.MaxValue, 30, byte.MaxValue);
            case NpcBloodType.BLOOD_BLUE:
                return new Color32(30, 0, byte.MaxValue, byte.MaxValue);
            case NpcBloodType.BLOOD_PURPLE:
                return new Color32(byte.MaxValue, 30, byte.MaxValue, byte.MaxValue);
            case NpcBloodType.BLOOD_WHITE:
                return new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
            default:
                return new Color32(30, 0, 150, byte.MaxValue);
        }
    }

    private void BloodBar_SetSeries(int nSeries)
    {
        if (_BloodBarUI != null)
        {
            _BloodBarUI.SetSeriesIcon(nSeries);
        }
    }

    /// <summary>
    /// Cached so that only changes reach the bar.
    /// </summary>
    public void BloodBar_SetRideVisable(bool bVisable)
    {
        if (_RideVisable != bVisable)
        {
            _RideVisable = bVisable;
            if (_BloodBarUI != null)
            {
                _BloodBarUI.SetRideVisable(bVisable);
            }
        }
    }

    public void BloodBar_SetSitVisable(bool bVisable)
    {
        if (_SitVisable != bVisable)
        {
            _SitVisable = bVisable;
            if (_BloodBarUI != null)
            {
                _BloodBarUI.SetSitVisable(bVisable);
            }
        }
    }

    public bool BloodBar_IsInViewport()
    {
        if (_BloodBarUI != null)
        {
            return XSingleton<XUiUESViewportMgr>.singleton.IsInViewport(_BloodBarUI.transform);
        }
        return false;
    }

    /// <summary>
    /// Any call marks the NPC as a friend, even with an empty or unchanged title. A changed,
    /// non-empty title reaches the head text only while represented; otherwise SetRepresentMask
    /// shows it later.
    /// </summary>
    public void CppEvent_SetGuildTitle(string szTongTitle)
    {
        _IsFriend = true;
        if (_TongTitle != szTongTitle)
        {
            _TongTitle = szTongTitle;
            if (!string.IsNullOrEmpty(_TongTitle) && bRepresent)
            {
                HeadText_SetTongTitle(_TongTitle);
            }
        }
    }

    public void CppEvent_SetCamp(int nCamp)
    {
        _Camp = nCamp;
    }

    /// <summary>
    /// The colour is stored only together with a changed title.
    /// </summary>
    public void CppEvent_SetHonorTitle(string szHonorTitle, string szHonorColor)
    {
        if (_HonorTitle != szHonorTitle)
        {
            _HonorTitle = szHonorTitle;
            _HonorColor = szHonorColor;
            if (!string.IsNullOrEmpty(_HonorTitle) && bRepresent)
            {
                HeadText_SetHonorTitle(_HonorTitle, szHonorColor);
            }
        }
    }

    /// <summary>
    /// Applied at once only while represented.
    /// </summary>
    public void CppEvent_SetNameColorID(int nColorID)
    {
        if (_NameColorID != nColorID)
        {
            _NameColorID = nColorID;
            if (bRepresent)
            {
                HeadText_SetNameColorID();
            }
        }
    }

    /// <summary>
    /// Nothing happens when both the new and the stored titles are empty, or when the stored title
    /// is non-empty and equal to the new one. Otherwise the title, its colour ID from szColorInfo
    /// and four values from the block's colour table are stored and shown. Convert.ToInt32 returns
    /// 0 for a null string and throws on a non-numeric one.
    /// </summary>
    public void CppEvent_SetTitle(string szTitle, string szColorInfo)
    {
        if (string.IsNullOrEmpty(szTitle) && string.IsNullOrEmpty(_Title))
        {
            return;
        }
        if (string.IsNullOrEmpty(_Title) || !_Title.Equals(szTitle))
        {
            _Title = szTitle;
            _TitleColorID = Convert.ToInt32(szColorInfo);
            _TitleGTopColor = Convert.ToInt32((long)m_RepData.nColorDesc[5]);
            _TitleGBottomColor = Convert.ToInt32((long)m_RepData.nColorDesc[11]);
            _TitleOutlineColor = Convert.ToInt32((long)m_RepData.nColorDesc[17]);
            _TitleOutlineAlpha = Convert.ToInt32((long)m_RepData.nColorDesc[23]);
            HeadText_SetTitle(_Title, _TitleColorID, _TitleGTopColor, _TitleGBottomColor, _TitleOutlineColor, _TitleOutlineAlpha);
            if (m_bIsMe)
            {
                NpcManager.MyNpc._HeadTextUI.UpdateTitle();
            }
            return;
        }
    }

    /// <summary>
    /// Also refreshes the local player's title display.
    /// </summary>
    public void CppEvent_ClearTitle()
    {
        _Title = string.Empty;
        _TitleColorID = 0;
        HeadText_SetTitle(_Title, _TitleColorID, 0, 0, 0, 0);
        if (m_bIsMe)
        {
            NpcManager.MyNpc._HeadTextUI.UpdateTitle();
        }
    }

    public void CppEvent_SetOriginName(string szName)
    {
        _OriginName = szName;
    }

    /// <summary>
    /// Fly text exists only after a cup-bid flag has been shown.
    /// </summary>
    public void CppEvent_DoFlyChar(long nType, long nValue)
    {
        if (m_FlyTextUI != null)
        {
            m_FlyTextUI.DoFly(nType, nValue.ToString());
        }
        else
        {
            XLogger.Info("Npc CppEvent_DoFlyChar failed ", null);
        }
    }

    public void CppEvent_BubbleTalk(string szContent, int nDuration)
    {
        HeadText_SetBubbleText(szContent, nDuration);
    }

    /// <summary>
    /// Both roots use the HierarchyObj layer, and UdpateEffectBody keeps them at the NPC's inverse
    /// scale.
    /// </summary>
    private void CreateEffectRoot()
    {
        if (m_EffectBody == null)
        {
            m_EffectBody = new GameObject("EffectRootBody");
            m_EffectBody.layer = LayerMask.NameToLayer("HierarchyObj");
            m_EffectBody.transform.SetParent(m_Transform, false);
        }
        if (m_EffectFoot == null)
        {
            m_EffectFoot = new GameObject("EffectRootFoot");
            m_EffectFoot.layer = LayerMask.NameToLayer("HierarchyObj");
            m_EffectFoot.transform.SetParent(m_Transform, false);
        }
    }

    public void PlayCommonEffect(int nEffectResID)
    {
        PlayEffect(NpcEffectType.Common, nEffectResID);
    }

    public void PlayCastEffect(int nEffectResID)
    {
        PlayEffect(NpcEffectType.Cast, nEffectResID);
    }

    public void PlayCollisionEffect(int nEffectResID)
    {
        PlayEffect(NpcEffectType.Collision, nEffectResID);
    }

    /// <summary>
    /// Loads ef_{id}.prefab asynchronously. The type and ID travel as a boxed tuple to
    /// OnNpcEffectLoadFinish.
    /// </summary>
    public void PlayEffect(NpcEffectType nType, int nEffectResID)
    {
        ResourceManager.Instance.LoadResourceMultiParam
        <Npc, object>(FileSystem.GetAssetPath("SFX/Skill/Common/ef_{0}.prefab".F(nEffectResID)), this, (nType, nEffectResID), OnNpcEffectLoadFinish, uint.MaxValue, false);
    }

    /// <summary>
    /// A failed load is dropped silently.
    /// </summary>
    private static void OnNpcEffectLoadFinish(object asset, Npc npc, object param)
    {
        GameObject prefab = asset as GameObject;
        if (prefab == null)
        {
            return;
        }
        (NpcEffectType, int) effectParam = ((NpcEffectType, int))param;
        NpcEffectType npcEffectType = effectParam.Item1;
        int nEffectResID = effectParam.Item2;
        // Common effects hang on the body root, cast effects on the skill caster, and all others
        // on the foot root.
        Transform parent = NpcEffectType.Common == npcEffectType ? npc.m_EffectBody.transform : (NpcEffectType.Cast == npcEffectType ? npc._SkillCasterTrans : npc.m_EffectFoot.transform);
        // A new effect's layer index is one more than that of the parent's first child: 1 with no
        // children, 4 when the first child has 3.
        int nFirstChildLayerIdx = 0;
        if (parent.childCount > 0)
        {
            Transform child = parent.GetChild(0);
            if (child != null)
            {
                nFirstChildLayerIdx = child.GetComponent<SkillAnimator>().nLayerIdx;
            }
        }
        GameObject effect = ResourceManager.Instance.NewObject(prefab) as GameObject;
        effect.transform.parent = parent;
        SkillAnimator animator = effect.GetComponent<SkillAnimator>();
        animator._RelyObj = npc.m_Object;
        animator.Init(npc);
        animator.nLayerIdx = nFirstChildLayerIdx + 1;
        switch (npcEffectType)
        {
            // A common effect replaces any earlier one with the same ID, so at most one per ID is
            // live.
            case NpcEffectType.Common:
                {
                    npc.RemoveCommonEffect(nEffectResID);
                    npc.m_CommonEffect[nEffectResID] = animator;
                    npc.m_CommonEffectHaveFlag.Add(nEffectResID);
                    npc.m_Sound.PlayFightCommonSkillSound((uint)nEffectResID);
                    break;
                }
            case NpcEffectType.Cast:
                {
                    npc.m_CastEffect.Add(animator);
                    break;
                }
            case NpcEffectType.Collision:
                {
                    npc.m_CollisionEffect.Add(animator);
                    npc.m_Sound.PlayFightCollisionSkillSound((uint)nEffectResID);
                    break;
                }
            case NpcEffectType.Title:
                {
                    npc.m_TitleEffect.Add(animator);
                    break;
                }
            default:
                {
                    XLogger.Error("PlayNpcEffect errType", null);
                    break;
                }
        }
    }

    /// <summary>
    /// Removes only when a non-null animator is stored, and destroys it through the animator with
    /// this NPC's object.
    /// </summary>
    public void RemoveCommonEffect(int nEffectResID)
    {
        SkillAnimator skillAnimator = null;
        if (m_CommonEffect.TryGetValue(nEffectResID, out skillAnimator) && skillAnimator != null)
        {
            m_CommonEffect.Remove(nEffectResID);
            m_CommonEffectHaveFlag.Remove(nEffectResID);
            skillAnimator.GameObjectDestroy(gameObject);
        }
    }

    public void SetEffectActive(bool bActive)
    {
        if (m_EffectBody != null)
        {
            m_EffectBody.SetActive(bActive);
        }
        if (m_EffectFoot != null)
        {
            m_EffectFoot.SetActive(bActive);
        }
    }

    /// <summary>
    /// Clears all four effect kinds; used on map leave and recycle.
    /// </summary>
    public void ClearAllEffect()
    {
        ClearCommonEffect();
        ClearCastEffect();
        ClearCollisionEffect();
        ClearTitleEffect();
    }

    /// <summary>
    /// Each effect is destroyed through its animator, then the containers are emptied.
    /// </summary>
    private void ClearCommonEffect()
    {
        using (Dictionary<int, SkillAnimator>.ValueCollection.Enumerator enumerator = m_CommonEffect.Values.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                SkillAnimator effect = enumerator.Current;
                effect.GameObjectDestroy(gameObject);
                effect.Destroy();
            }
        }
        m_CommonEffect.Clear();
        m_CommonEffectHaveFlag.Clear();
    }

    private void ClearCastEffect()
    {
        using (List<SkillAnimator>.Enumerator enumerator = m_CastEffect.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                SkillAnimator effect = enumerator.Current;
                effect.GameObjectDestroy(m_Object);
                effect.Destroy();
            }
        }
        m_CastEffect.Clear();
    }

    private void ClearCollisionEffect()
    {
        using (List<SkillAnimator>.Enumerator enumerator = m_CollisionEffect.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                SkillAnimator effect = enumerator.Current;
                effect.GameObjectDestroy(m_Object);
                effect.Destroy();
            }
        }
        m_CollisionEffect.Clear();
    }

    /// <summary>
    /// Title effects are destroyed against the head text's object, which is null once the head text
    /// is gone.
    /// </summary>
    private void ClearTitleEffect()
    {
        using (List<SkillAnimator>.Enumerator enumerator = m_TitleEffect.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                SkillAnimator effect = enumerator.Current;
                effect.GameObjectDestroy(_HeadTextUI?.gameObject);
                effect.Destroy();
            }
        }
        m_TitleEffect.Clear();
    }

    /// <summary>
    /// The effect ID is the XHash of the template's effect name, so selecting and deselecting hit
    /// the same common effect. Nothing happens for an unknown index, or unless the NPC is a friend
    /// or an enemy to the PK manager. The local player takes MeColor, and others take Color only
    /// when attackable.
    /// </summary>
    public void SetSelectedEffect(bool bSelected, bool bCanAttack, int index)
    {
        NpcSelectTemplate npcSelectTemplate = NpcSelectTable.GetByIndex(index);
        if (npcSelectTemplate == null)
        {
            return;
        }
        if (_IsFriend || XSingleton<XPKMgr>.singleton.IsEnemyWithoutPlot(m_RepData.nOwnerRoleID))
        {
            if (bSelected)
            {
                if (!string.IsNullOrEmpty(npcSelectTemplate.Effect))
                {
                    PlayCommonEffect(XSingleton<XCommon>.singleton.XHash(npcSelectTemplate.Effect));
                }
            }
            else
            {
                RemoveCommonEffect(XSingleton<XCommon>.singleton.XHash(npcSelectTemplate.Effect));
            }
            if (m_bIsMe)
            {
                SetFeatureColor(npcSelectTemplate.MeColor);
                return;
            }
            if (bCanAttack)
            {
                SetFeatureColor(npcSelectTemplate.Color);
            }
            return;
        }
    }

    /// <summary>
    /// Made once, on the first feature change. Creating it sets the mask to All and builds the slot
    /// that every part attaches to.
    /// </summary>
    private void CreateFeatureRoot()
    {
        if (m_FeatureRoot == null)
        {
            _RepresentMask = (int)NpcRepresentMask.All;
            m_FeatureRoot = new GameObject("FeatureRoot").transform;
            m_FeatureRoot.SetParent(m_Transform, false);
            slot = new NpcSlot(this, m_FeatureRoot);
        }
    }

    /// <summary>
    /// Builds the change's data, with colour and portrait values taken from the block. Horse and
    /// ride share one ID, and block flag 13 drops the head.
    /// </summary>
    public void NpcChangeFeature(int nNpcResID, int nBodyResID, int nWeaponResID, int nMantleResID, int nHorseResID, int nHeadResID, int nWindResID, int nWeaponEffectResID, int nSex)
    {
        CreateFeatureRoot();
        PlayerFeatureData playerFeatureData = new PlayerFeatureData();
        playerFeatureData.nNpcResID = nNpcResID;
        playerFeatureData.nFeatureResID[(int)FeatureType.FTBody] = nBodyResID;
        playerFeatureData.nFeatureResID[(int)FeatureType.FTHorse] = nHorseResID;
        playerFeatureData.nFeatureResID[(int)FeatureType.FTRide] = nHorseResID;
        playerFeatureData.nFeatureResID[(int)FeatureType.FTMantle] = nMantleResID;
        playerFeatureData.nFeatureResID[(int)FeatureType.FTWeapon] = nWeaponResID;
        playerFeatureData.nFeatureResID[(int)FeatureType.FTHead] = (m_RepData.nRepresentFlag.IsBitSet(13) ? 0 : nHeadResID);
        playerFeatureData.nFeatureResID[(int)FeatureType.FTWind] = nWindResID;
        playerFeatureData.nFeatureResID[(int)FeatureType.FTWeaponEffect] = nWeaponEffectResID;
        playerFeatureData.nSex = nSex;
        playerFeatureData.nColorID = m_RepData.nColorID;
        playerFeatureData.nPortraitFeatureRID = m_RepData.nPortraitFeatureRID;
        playerFeatureData.nPortraitFeatureZoom = m_RepData.nPortraitFeatureZoom;
        playerFeatureData.nPortraitFeatureFaceUpDown = m_RepData.nPortraitFeatureFaceUpDown;
        playerFeatureData.nPortraitFeatureFaceLeftRight = m_RepData.nPortraitFeatureFaceLeftRight;
        _CurrentChangingFeature = playerFeatureData;
        // The change's parts load now; each one loaded is made on the slot.
        _FeatureParam = playerFeatureData;
        AddFeatureParts(true, null);
        // PlayerRepresentPart values are feature indexes plus one, so part 1 loads feature type 0.
        // Every part still flagged is loaded, including any left pending by an earlier change.
        foreach (var item in PartInitFlagMap.Keys.ToList<PlayerRepresentPart>())
        {
            if (PartInitFlagMap[item])
            {
                ResourceManager.Instance.LoadResourceMultiParam<Npc, object>(NpcAsset.GetPath((FeatureType)((int)item - 1), _FeatureParam.nFeatureResID[(int)item - 1]), this, (int)item, OnAssetLoadFinish, uint.MaxValue, false);
            }
        }
    }

    /// <summary>
    /// Flags a part for loading when its feature ID is positive; parts with zero IDs keep their
    /// previous flag. needChangePart is read only when bChangeAll is false.
    /// </summary>
    private void AddFeatureParts(bool bChangeAll, List<PlayerRepresentPart> needChangePart)
    {
        for (int i = 0; i < 8; i++)
        {
            PlayerRepresentPart playerRepresentPart = (PlayerRepresentPart)(i + 1);
            if ((bChangeAll || needChangePart.Contains(playerRepresentPart)) && _CurrentChangingFeature.nFeatureResID[i] > 0)
            {
                PartInitFlagMap[playerRepresentPart] = true;
            }
        }
    }

    /// <summary>
    /// Ignores parts from a change for a different NPC resource. The armor part switches the
    /// Animator and every part on when no body is given, and off otherwise; other parts follow the
    /// Animator's current state. Once nothing is pending, the change is finished.
    /// </summary>
    private void OnFeatureLoadFinish(PlayerRepresentPart complatePart)
    {
        if (m_FeatureRoot == null)
        {
            return;
        }
        if (_CurrentChangingFeature.nNpcResID != _FeatureParam.nNpcResID)
        {
            return;
        }
        if (complatePart == PlayerRepresentPart.armor)
        {
            NpcAnimator npcAnimator;
            if (_FeatureParam.nBodyResID == 0 || _FeatureParam.nFeatureResID[(int)FeatureType.FTBody] == 0)
            {
                GetComponent<Animator>().enabled = true;
                foreach (var item in _FeaturePartObjMap)
                {
                    npcAnimator = item.Value;
                    npcAnimator.gameObject.SetActive(true);
                    npcAnimator.GetComponent<BaseNpcAnimator>().CancelPerform();
                }
            }
            else
            {
                GetComponent<Animator>().enabled = false;
                foreach (var item in _FeaturePartObjMap)
                {
                    npcAnimator = item.Value;
                    npcAnimator.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            NpcAnimator npcAnimator = _FeaturePartObjMap[(PlayerPart)complatePart];
            if (GetComponent<Animator>().enabled)
            {
                npcAnimator.gameObject.SetActive(true);
            }
            else
            {
                npcAnimator.gameObject.SetActive(false);
            }
            npcAnimator.GetComponent<BaseNpcAnimator>().CancelPerform();
        }
        if (IsAllFeaturePartFinished(PartInitFlagMap))
        {
            OnAllFeatureLoadFinish();
        }
    }

    private void LoadAssetFeatureCallBack(object obj, PlayerRepresentPart part)
    {
        // A feature's asset is written as text.
        NpcAsset asset = NpcAsset.GetAsset(obj as TextAsset);
        // The pending flag is cleared whether or not the asset parsed, so a bad asset does not
        // hold up the change.
        if (asset == null)
        {
            PartInitFlagMap[part] = false;
            return;
        }
        CreatePart(asset, (PlayerPart)part);
        PartInitFlagMap[part] = false;
    }

    /// <summary>
    /// Builds one part on the slot and records it in the map and the list. Weapon, mantle and ride
    /// parts release their previous instance first.
    /// </summary>
    private void CreatePart(NpcAsset asset, PlayerPart part)
    {
        if (m_FeatureRoot == null)
        {
            return;
        }
        GameObject weaponSlot;
        switch (part)
        {
            case PlayerPart.body:
                {
                    BodyAnimator bodyPart = slot.GetOrCreatePart<BodyAnimator>(NpcAnimator.Use(asset.Part(1), m_SpeStateTypeDict));
                    bodyPart.OnResLoaded(PlayerPart.body, _FeatureParam, this);
                    _FeaturePartObjMap[PlayerPart.body] = bodyPart;
                    break;
                }
            case PlayerPart.right_weapon:
                {
                    ResetFeaturePart(PlayerPart.right_weapon);
                    // A weapon asset without weapon pieces reuses the body's own weapon animator.
                    if (asset.weapon.Count == 0)
                    {
                        _FeaturePartObjMap[PlayerPart.right_weapon] = ((BodyAnimator)_FeaturePartObjMap[PlayerPart.body]).GetWeaponAnimator();
                    }
                    else
                    {
                        WeaponAnimator weaponPart = slot.GetOrCreatePart<WeaponAnimator>(NpcAnimator.Use(asset.weapon, m_SpeStateTypeDict));
                        // The weapon goes under Main when the body has no weapon position.
                        // Otherwise it goes under Right, or under the page slot when the asset has
                        // part 5 and the weapon type is WT_PAGE.
                        if (((BodyAnimator)_FeaturePartObjMap[PlayerPart.body]).WeaponPosType == 0)
                        {
                            weaponSlot = this.slot.Main;
                        }
                        else
                        {
                            if (asset.Part(5) == null)
                            {
                                weaponSlot = this.slot.Right;
                            }
                            else
                            {
                                if (NpcFeatureTypeResetTable.Instance.GetWeaponTypeByResID(_FeatureParam.nWeaponResID) == (int)WeaponType.WT_PAGE)
                                {
                                    weaponSlot = this.slot.m_Page;
                                }
                                else
                                {
                                    weaponSlot = this.slot.Right;
                                }
                            }
                        }
                        weaponPart.OnResLoaded(PlayerPart.right_weapon, _FeatureParam, this, weaponSlot.transform);
                        _FeaturePartObjMap[PlayerPart.right_weapon] = weaponPart;
                        if (asset.Part(5) == null)
                        {
                            _FeaturePartObjMap[PlayerPart.right_weapon].transform.localPosition = Vector3.zero;
                        }
                    }
                    break;
                }
            case PlayerPart.mantle:
                {
                    ResetFeaturePart(PlayerPart.mantle);
                    MantleAnimator mantlePart = slot.GetOrCreatePart<MantleAnimator>(NpcAnimator.Use(asset.mantle, m_SpeStateTypeDict));
                    // The mantle goes under Main when the body has no mantle position; otherwise
                    // it goes under the asset's part 1 when there is one.
                    if (((BodyAnimator)_FeaturePartObjMap[PlayerPart.body]).MantlePosType == 0)
                    {
                        mantlePart.OnResLoaded(PlayerPart.mantle, _FeatureParam, this, slot.Main.transform);
                    }
                    else
                    {
                        if (asset.Part(1) == null)
                        {
                            mantlePart.OnResLoaded(PlayerPart.mantle, _FeatureParam, this);
                        }
                        else
                        {
                            mantlePart.OnResLoaded(PlayerPart.mantle, _FeatureParam, this, asset.Part(1).transform);
                        }
                    }
                    _FeaturePartObjMap[PlayerPart.mantle] = mantlePart;
                    break;
                }
            case PlayerPart.horse_middle:
                {
                    ResetFeaturePart(PlayerPart.horse_middle);
                    RideAnimator ridePart = slot.GetOrCreatePart<RideAnimator>(NpcAnimator.Use(asset.rider, m_SpeStateTypeDict));
                    ridePart.OnResLoaded(PlayerPart.horse_middle, _FeatureParam, this);
                    _FeaturePartObjMap[PlayerPart.horse_middle] = ridePart;
                    break;
                }
            case PlayerPart.head:
                {
                    HeadAnimator headPart = slot.GetOrCreatePart<HeadAnimator>(NpcAnimator.Use(asset.head, m_SpeStateTypeDict));
                    headPart.OnResLoaded(PlayerPart.head, _FeatureParam, this, slot.Head.transform);
                    _FeaturePartObjMap[PlayerPart.head] = headPart;
                    break;
                }
            case PlayerPart.left_wind:
                {
                    WingAnimator wingPart = slot.GetOrCreatePart<WingAnimator>(NpcAnimator.Use(asset.wind, m_SpeStateTypeDict));
                    wingPart.OnResLoaded(PlayerPart.left_wind, _FeatureParam, this);
                    _FeaturePartObjMap[PlayerPart.left_wind] = wingPart;
                    break;
                }
        }
        if (_FeaturePartObjMap.TryGetValue(part, out NpcAnimator npcAnimator))
        {
            npcAnimator._Data.Part = part;
            _FeaturePartList[(int)part] = npcAnimator;
        }
        // A null list entry counts as missing, except at 5 or 6 when that feature's ID is
        // non-zero, and at 1 or 4 when both body IDs are non-zero. So with body IDs set, entries 1
        // and 4 null and all others built, the set counts as complete. A part index beyond the
        // list skips the check and counts as complete.
        bool allPartsMade = true;
        if ((int)part < _FeaturePartList.Length)
        {
            for (int i = 0; i < _FeaturePartList.Length; i++)
            {
                if (_FeaturePartList[i] == null && ((i != 5 && i != 6) || _FeatureParam.nFeatureResID[i] == 0) && ((i != 1 && i != 4) || _FeatureParam.nBodyResID == 0 || _FeatureParam.nFeatureResID[0] == 0))
                {
                    allPartsMade = false;
                    break;
                }
            }
        }
        // A complete set is attached to the master, otherwise to the master's body.
        if (allPartsMade)
        {
            slot.AttachToMaster();
        }
        else
        {
            slot.AttachToMasterBody();
        }
    }

    private static void OnAssetLoadFinish(object obj, Npc npc, object param)
    {
        npc.LoadAssetFeatureCallBack(obj, (PlayerRepresentPart)((int)param));
    }

    /// <summary>
    /// Only weapon and mantle are released; other parts are kept.
    /// </summary>
    private void ResetFeaturePart(PlayerPart part)
    {
        switch (part)
        {
            case PlayerPart.right_weapon:
                {
                    if (_FeaturePartObjMap.ContainsKey(PlayerPart.right_weapon))
                    {
                        NpcAnimator npcAnimator = _FeaturePartObjMap[PlayerPart.right_weapon];
                        _FeaturePartObjMap.Remove(PlayerPart.right_weapon);
                        slot.ReleasePart(npcAnimator);
                    }
                    break;
                }
            case PlayerPart.mantle:
                {
                    if (_FeaturePartObjMap.ContainsKey(PlayerPart.mantle))
                    {
                        NpcAnimator npcAnimator = _FeaturePartObjMap[PlayerPart.mantle];
                        npcAnimator.transform.SetParent(null);
                        slot.ReleasePart(npcAnimator);
                        _FeaturePartObjMap.Remove(PlayerPart.mantle);
                        return;
                    }
                    break;
                }
            default:
                return;
        }
    }

    /// <summary>
    /// True when no entry is pending; an empty map counts as finished.
    /// </summary>
    private bool IsAllFeaturePartFinished(Dictionary<PlayerRepresentPart, bool> m)
    {
        using (Dictionary<PlayerRepresentPart, bool>.Enumerator enumerator = m.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                if (enumerator.Current.Value)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Releases the parts, destroys the root and disposes the slot; a later feature change builds a
    /// new root and slot.
    /// </summary>
    private void ClearFeature()
    {
        if (m_FeatureRoot == null)
        {
            return;
        }
        NpcAnimator part = slot.GetPart(PlayerPart.body);
        if (part != null)
        {
            slot.ReleasePart(part);
        }
        using (Dictionary<PlayerPart, NpcAnimator>.ValueCollection.Enumerator enumerator = _FeaturePartObjMap.Values.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                slot.ReleasePart(enumerator.Current);
            }
        }
        _FeaturePartObjMap.Clear();
        Array.Clear(_FeaturePartList, 0, _FeaturePartList.Length);
        UnityEngine.Object.Destroy(m_FeatureRoot.gameObject);
        m_FeatureRoot = null;
        slot.Dispose();
        slot = null;
        _CurrentChangingFeature = null;
    }

    /// <summary>
    /// The ID is stored even when NpcManager has no colour for it, in which case the part colours
    /// stay as they were.
    /// </summary>
    public void SetFeatureColor(int nColorID)
    {
        if (m_FeatureRoot == null)
        {
            return;
        }
        _CurrentColorID = nColorID;
        using (Dictionary<PlayerPart, NpcAnimator>.Enumerator enumerator = _FeaturePartObjMap.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                NpcAnimator animator = enumerator.Current.Value;
                Color color;
                if (NpcManager.ColorId2Color.TryGetValue(nColorID, out color))
                {
                    animator.SetColor(color);
                }
            }
        }
    }

    /// <summary>
    /// Resets to colour 1 only when the old colour is still current, so a colour set since then is
    /// kept.
    /// </summary>
    public void ResetFeatureColor(int nOldColorID)
    {
        if (m_FeatureRoot == null)
        {
            return;
        }
        if (_CurrentColorID == nOldColorID)
        {
            SetFeatureColor(1);
        }
    }

    private void SetFeatureAlpha(float fAlpha)
    {
        using (Dictionary<PlayerPart, NpcAnimator>.Enumerator enumerator = _FeaturePartObjMap.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                enumerator.Current.Value.SetAlpha(fAlpha);
            }
        }
    }

    /// <summary>
    /// Does nothing without a fight range object; the scale is applied only when showing.
    /// </summary>
    public void ShowFightRange(bool bShow, float nScale)
    {
        if (m_FightRangeObject != null)
        {
            m_FightRangeObject.SetActive(bShow);
            if (bShow)
            {
                SetFightRange(nScale);
            }
            m_bShowState = bShow;
        }
    }

    public void SetFightRange(float nScale)
    {
        m_CurScale.z = nScale;
        m_CurScale.x = nScale;
        m_CurScale.y = nScale;
        m_FightRangeObject.transform.localScale = m_CurScale;
    }

    private void CreateFightRange()
    {
        if (m_FightRangeObject == null)
        {
            m_bShowState = true;
        }
    }

    /// <summary>
    /// Creates a flag object once per type, from _FlagPath, under the NPC. Later calls only move it
    /// to fOffsetY and reactivate it.
    /// </summary>
    public void AddFlag(int nFlagType, float fOffsetY)
    {
        GameObject flagObject = _FlagMap.GetOrAddNew(nFlagType, delegate ()
        {
            GameObject newFlag = ResourceManager.Instance.NewObject(_FlagPath[(NpcFlagType)nFlagType]) as GameObject;
            newFlag.transform.SetParent(m_Transform, false);
            return newFlag;
        });
        flagObject.transform.localPosition = new Vector3(0f, fOffsetY, 0f);
        flagObject.SetActive(true);
    }

    /// <summary>
    /// Type 0 releases every flag; any other type releases just that one.
    /// </summary>
    public void RemoveFlag(int nFlagType)
    {
        if (nFlagType == 0)
        {
            using (Dictionary<int, GameObject>.Enumerator enumerator = _FlagMap.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ResourceManager.Instance.ReleaseObject(enumerator.Current.Value);
                }
            }
            _FlagMap.Clear();
            return;
        }
        if (_FlagMap.TryGetValue(nFlagType, out GameObject flagObject) && flagObject != null)
        {
            ResourceManager.Instance.ReleaseObject(flagObject);
            _FlagMap.Remove(nFlagType);
        }
    }

    private void CreateHeadText()
    {
        if (_HeadTextUI == null)
        {
            GameObject headText = ResourceManager.Instance.NewObject(NpcManager._NpcHeadTextPath) as GameObject;
            _HeadTextUI = headText.GetComponent<UESHead>();
        }
    }

    /// <summary>
    /// Hands the head text back to the resource manager.
    /// </summary>
    private void ClearHeadText()
    {
        if (_HeadTextUI != null)
        {
            ResourceManager.Instance.ReleaseObject(_HeadTextUI.gameObject);
            _HeadTextUI = null;
        }
    }

    public void RestoreHeadText()
    {
        if (_HeadTextUI != null)
        {
            NpcManager.Instance.RestoreNpcHeadText(_HeadTextUI);
        }
    }

    /// <summary>
    /// The default type restores the configured colour ID, and the other listed types set a dynamic
    /// ID. An unlisted type returns false and changes nothing.
    /// </summary>
    public bool HeadText_SetNameColorIdByType(NpcNameType eNameType)
    {
        switch (eNameType)
        {
            case NpcNameType.emNPC_NAME_DEFAULT:
                HeadText_SetNameColorID();
                return true;
            case NpcNameType.NAME_WHITE:
                if (_HeadTextUI != null)
                {
                    _HeadTextUI.SetNameColorDynamicId(1);
                }
                return true;
            case NpcNameType.NAME_GREEN:
                if (_HeadTextUI != null)
                {
                    _HeadTextUI.SetNameColorDynamicId(2);
                }
                return true;
            case NpcNameType.NAME_YELLO:
                if (_HeadTextUI != null)
                {
                    _HeadTextUI.SetNameColorDynamicId(3);
                }
                return true;
            case NpcNameType.NAME_PURPLE:
                if (_HeadTextUI != null)
                {
                    _HeadTextUI.SetNameColorDynamicId(5);
                }
                return true;
            case NpcNameType.NAME_RED:
                if (_HeadTextUI != null)
                {
                    _HeadTextUI.SetNameColorDynamicId(4);
                }
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Also records the block's name type as the dynamic ID, even without head text.
    /// </summary>
    public void HeadText_SetNameColorID()
    {
        if (_HeadTextUI != null)
        {
            _HeadTextUI.SetNameColor(_NameColorID);
        }
        _NameColorDynamicID = m_RepData.m_byNameType;
    }

    private void HeadText_SetTongTitle(string szTongTitle)
    {
        if (_HeadTextUI != null)
        {
            _HeadTextUI.SetTongTitle(GetShowName(szTongTitle, m_nKind));
        }
    }

    /// <summary>
    /// Block flag 54 suppresses the honor title.
    /// </summary>
    private void HeadText_SetHonorTitle(string szHonorTitle, string szHonorColor)
    {
        if (m_RepData.nBytesFlag.IsBitSet(54))
        {
            return;
        }
        if (_HeadTextUI != null)
        {
            _HeadTextUI.SetHonorTitle(szHonorTitle, szHonorColor);
        }
    }

    /// <summary>
    /// After the text, the block's title effect ID is stored and, if positive, played as a common
    /// effect, which replaces any earlier effect with that ID.
    /// </summary>
    public void HeadText_SetTitle(string szTitle, int nColorID, int nGTopColorId, int nGBottomColor, int nOutLineColor, int nTitleOutlineAlpha)
    {
        if (_HeadTextUI != null)
        {
            _HeadTextUI.SetTitle(szTitle, nColorID, nGTopColorId, nGBottomColor, nOutLineColor, nTitleOutlineAlpha);
        }
        _TitleEffectResID = m_RepData.nTitleResID;
        if (_TitleEffectResID > 0)
        {
            PlayCommonEffect(_TitleEffectResID);
        }
        if (GameAPI.api.bJoyconIsPlayerNpc(m_nNpcResID))
        {
            XLogger.Error("HeadText_SetTitile frm nRepData: " + m_RepData.nTitleResID, null);
        }
    }

    /// <summary>
    /// Zero or negative IDs are stored but load nothing.
    /// </summary>
    public void HeadText_SetTitleBGEffect(int nTitleBGEffectResID)
    {
        _TitleBGEffectResID = nTitleBGEffectResID;
        if (_TitleBGEffectResID <= 0)
        {
            return;
        }
        ResourceManager.Instance.LoadResourceMultiParam<Npc, object>(FileSystem.GetAssetPath("SFX/Skill/Common/ef_{0}.prefab".F(nTitleBGEffectResID)), this, nTitleBGEffectResID, OnNpcTitleBGEffectLoadFinish, uint.MaxValue, false);
    }

    /// <summary>
    /// The effect hangs on the title transform and skips its own transform and layer setup. It is
    /// tracked so that ClearTitleEffect destroys it, and it needs the head text to still exist.
    /// </summary>
    private static void OnNpcTitleBGEffectLoadFinish(object asset, Npc npc, object param)
    {
        GameObject prefab = asset as GameObject;
        if (prefab == null)
        {
            return;
        }
        GameObject effect = ResourceManager.Instance.NewObject(prefab) as GameObject;
        effect.transform.parent = npc._HeadTextUI.TitleTransform;
        SkillAnimator animator = effect.GetComponent<SkillAnimator>();
        animator.m_InitTransParent = false;
        animator.m_InitLayer = false;
        animator._RelyObj = npc._HeadTextUI.TitleTransform.gameObject;
        animator.Init(npc);
        npc.m_TitleEffect.Add(animator);
    }

    private void HeadText_SetShowName(string szName)
    {
        if (_HeadTextUI != null)
        {
            _HeadTextUI.SetName(GetShowName(szName, m_nKind));
        }
    }

    private string GetShowName(string szName, int nKind)
    {
        return szName;
    }

    public void HeadText_SetBubbleText(string szContent, int nDuration)
    {
        if (_HeadTextUI != null)
        {
            _HeadTextUI.BubbleText(szContent, nDuration);
        }
    }

    /// <summary>
    /// Slot position plus fHeadTextHeight on y, unless nBitFlags bit 21 pins y to 90.
    /// </summary>
    private void HeadText_ResetHeight()
    {
        Vector3 vPos = _HeadTextSlotPosition + new Vector3(0f, fHeadTextHeight, 0f);
        if (m_RepData.nBitFlags.IsBitSet(21))
        {
            vPos.y = 90f;
        }
        if (_HeadTextUI != null)
        {
            _HeadTextUI.SetPos(vPos);
        }
    }

    public void HeadText_SetVisable(bool bVisable)
    {
        if (_HeadTextUI != null)
        {
            _HeadTextUI.SetVisable(bVisable);
        }
    }

    public bool HeadText_IsInViewport()
    {
        if (_HeadTextUI != null)
        {
            return XSingleton<XUiUESViewportMgr>.singleton.IsInViewport(_HeadTextUI.transform);
        }
        return false;
    }

    /// <summary>
    /// Updates the mask and rebuilds the head-top UI to match. For the local player the mask is
    /// forced to 0. The local player, talk types 5 and 6 and block flag 61 all end with bRepresent
    /// false and nothing else changed.
    /// </summary>
    public void SetRepresentMask(NpcRepresentMask mask, bool bSet)
    {
        if (bSet)
        {
            _RepresentMask |= (int)mask;
        }
        else
        {
            _RepresentMask &= ~(int)mask;
        }
        if (m_bIsMe)
        {
            _RepresentMask = 0;
        }
        if (m_bIsMe || m_nTalkType == 6 || m_nTalkType == 5 || m_RepData.nRepresentFlag.IsBitSet(61))
        {
            bRepresent = false;
            return;
        }
        // Without the Feature bit, every head-top object, flag and range is removed.
        if (!HasRepresentMask(NpcRepresentMask.Feature))
        {
            bRepresent = false;
            RemoveFlag(0);
            ClearHeadText();
            ClearBloodBar();
            ShowFightRange(false, 0f);
            ShowSkillLockRange(false, 0f);
            if (IsAllFeaturePartFinished(PartInitFlagMap))
            {
                _NeedUpdateAnimation = true;
                return;
            }
            return;
        }
        else
        {
            bRepresent = true;
            CreateRepresentWithoutFeature();
            ClearArrow();
            ShowSkillLockRange(m_RepData.nNpcRepresentFlag.IsBitSet(2), m_RepData.nSkillRange);
            // What the NPC does picks its action, as ActiveAttribute picks it.
            ActiveAction();
            // UI is built only when no part is still loading; otherwise head text and bar are
            // removed until a later call.
            if (IsAllFeaturePartFinished(PartInitFlagMap))
            {
                if (m_RepData.nNpcRepresentFlag.IsBitSet(5) && !m_RepData.nRepresentFlag.IsBitSet(61))
                {
                    CreateArrow();
                }
                if (HasRepresentMask(NpcRepresentMask.BloodBar))
                {
                    CreateBloodBar();
                    // HP is pushed only when it is not full.
                    if (m_nCurHP != m_nMaxHP)
                    {
                        BloodBar_SetHP(m_nCurHP, m_nMaxHP);
                    }
                    if (m_nBloodStyle == NpcBloodStyle.NPC_BLOODBAR_SERIES || m_nBloodStyle == NpcBloodStyle.NPC_BLOODBAR_NOW_SERIES)
                    {
                        BloodBar_SetSeries(m_nSeries);
                    }
                    // Enumerable.Range(0, 7) is 0 to 6, so talk types 0 to 6 get the task-target
                    // flag at height 90; because of the early return for 5 and 6, only 0 to 4
                    // reach here.
                    if (Enumerable.Range(0, 7).Contains(m_nTalkType))
                    {
                        AddFlag((int)NpcFlagType.NPC_FLAG_TASK_TARGET, 90f);
                    }
                    else
                    {
                        RemoveFlag((int)NpcFlagType.NPC_FLAG_TASK_TARGET);
                    }
                }
                else
                {
                    ClearBloodBar();
                    ShowFightRange(true, m_RepData.nSkillCastRange - 1 * 2 / 64f / 2f);
                }
                if (HasRepresentMask(NpcRepresentMask.HeadText))
                {
                    CreateHeadText();
                    if (m_bIsMe || m_nBloodStyle != NpcBloodStyle.NPC_BLOODBAR_NOW_NOSERIES || _HeadTextSlotPosition != Vector3.zero)
                    {
                        // One label shows, in this order: the title with its effect, for the local
                        // player or a friend; the honor title, for a friend when block flags 54
                        // and 50 are clear and a colour is set; the guild title, for a friend;
                        // otherwise the block's name with its colour.
                        bool showName = true;
                        if (_TitleEffectResID > 0 && (m_bIsMe || _IsFriend) && !string.IsNullOrEmpty(_Title))
                        {
                            showName = false;
                            HeadText_SetTitle(this._Title, this._TitleColorID, this._TitleGTopColor, this._TitleGBottomColor, this._TitleOutlineColor, this._TitleOutlineAlpha);
                        }
                        else
                        {
                            if (_HonorTitle != null && _IsFriend && !m_RepData.nBytesFlag.IsBitSet(54) && !m_RepData.nBytesFlag.IsBitSet(50) && !string.IsNullOrEmpty(_HonorColor))
                            {
                                showName = false;
                                HeadText_SetHonorTitle(_HonorTitle, _HonorColor);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(_TongTitle) && _IsFriend)
                                {
                                    showName = false;
                                    HeadText_SetTongTitle(_TongTitle);
                                }
                            }
                        }
                        if (showName)
                        {
                            HeadText_SetShowName(m_RepData.nShowName.ToStringUTF8());
                            HeadText_SetNameColorID();
                        }
                    }
                    if (m_nBloodStyle == NpcBloodStyle.NPC_BLOODBAR_SERIES)
                    {
                        BloodBar_SetSeries(m_nSeries);
                    }
                    if (m_RepData.nBytesFlag.IsBitSet(56))
                    {
                        AddFlag((int)NpcFlagType.NPC_FLAG_ELIET_BOX, -1f);
                    }
                    else
                    {
                        RemoveFlag((int)NpcFlagType.NPC_FLAG_ELIET_BOX);
                    }
                    if (m_RepData.nBytesFlag.IsBitSet(64))
                    {
                        AddFlag((int)NpcFlagType.NPC_FLAG_GIFT_BOX, -1f);
                    }
                    else
                    {
                        RemoveFlag((int)NpcFlagType.NPC_FLAG_GIFT_BOX);
                    }
                    // A shown cup-bid flag hides the bar and head text and puts the fly text one
                    // unit down.
                    bool cupBidFlagShown = false;
                    if (m_RepData.nBytesFlag.IsBitSet(93))
                    {
                        AddFlag((int)NpcFlagType.NPC_FLAG_CUPBID, -1f);
                        cupBidFlagShown = true;
                        CreateFlyText();
                    }
                    else
                    {
                        RemoveFlag((int)NpcFlagType.NPC_FLAG_CUPBID);
                    }
                    if (m_RepData.nBytesFlag.IsBitSet(94))
                    {
                        AddFlag((int)NpcFlagType.NPC_FLAG_CUPBE_BID, -1f);
                        cupBidFlagShown = true;
                        CreateFlyText();
                    }
                    else
                    {
                        RemoveFlag((int)NpcFlagType.NPC_FLAG_CUPBE_BID);
                    }
                    if (cupBidFlagShown && m_FlyTextUI != null)
                    {
                        BloodBar_SetVisable(false);
                        HeadText_SetVisable(false);
                        m_FlyTextUI.transform.localPosition = new Vector3(0f, -1f, 0f);
                        m_FlyTextUI._BaseY = -1f;
                    }
                }
                else
                {
                    ClearHeadText();
                    ShowFightRange(true, m_RepData.nSkillCastRange - 1 * 2 / 64f / 2f);
                }
            }
            else
            {
                ClearHeadText();
                ClearBloodBar();
                ShowFightRange(false, 0f);
            }
        }
    }

    /// <summary>
    /// True when any bit of mask is set, so All passes if a single bit of it is set.
    /// </summary>
    public bool HasRepresentMask(NpcRepresentMask mask)
    {
        return (_RepresentMask & (int)mask) != 0;
    }

    public void CreateRepresentWithoutFeature()
    {
    }

    /// <summary>
    /// Drops parts, head text, bar, flags and fight range.
    /// </summary>
    public void ClearRepresent()
    {
        ClearFeature();
        ClearHeadText();
        ClearBloodBar();
        RemoveFlag(0);
        ShowFightRange(false, 0f);
    }

    /// <summary>
    /// Acts only when the range state changes. Showing again needs bRepresent, and for head text
    /// also the HeadText bit. Ranges hidden here are not shown again here.
    /// </summary>
    public void SetOutRangeHide(bool bInsideRange)
    {
        if (bInsideRange)
        {
            if (_isHideByRange)
            {
                _isHideByRange = false;
                if (_HeadTextUI != null && bRepresent && HasRepresentMask(NpcRepresentMask.HeadText))
                {
                    HeadText_SetVisable(true);
                }
                if (_BloodBarUI != null && bRepresent)
                {
                    _BloodBarUI.SetVisable(true);
                }
                if (ShadowAnimator != null)
                {
                    ShadowAnimator.SetOutRangeHide(false);
                }
                for (int i = 0; i < _FeaturePartList.Length; i++)
                {
                    if (_FeaturePartList[i] != null)
                    {
                        _FeaturePartList[i].SetOutRangeHide(false);
                    }
                }
                return;
            }
        }
        else if (!_isHideByRange)
        {
            _isHideByRange = true;
            if (_BloodBarUI != null)
            {
                _BloodBarUI.SetVisable(false);
            }
            if (_HeadTextUI != null)
            {
                HeadText_SetVisable(false);
            }
            if (ShadowAnimator != null)
            {
                ShadowAnimator.SetOutRangeHide(true);
            }
            for (int j = 0; j < _FeaturePartList.Length; j++)
            {
                if (_FeaturePartList[j] != null)
                {
                    _FeaturePartList[j].SetOutRangeHide(true);
                }
            }
            if (m_SkillLockRangeObject != null)
            {
                ShowSkillLockRange(false, 0f);
            }
            if (m_FightRangeObject != null)
            {
                ShowFightRange(false, 0f);
            }
        }
    }

    /// <summary>
    /// Showing restores head text only while represented, but always restores an existing blood
    /// bar.
    /// </summary>
    public void SetAllVisible(bool bVisible)
    {
        if (bVisible)
        {
            if (_HeadTextUI != null && bRepresent)
            {
                HeadText_SetVisable(true);
            }
            if (_BloodBarUI != null)
            {
                _BloodBarUI.SetVisable(true);
            }
        }
        else
        {
            if (_BloodBarUI != null)
            {
                _BloodBarUI.SetVisable(false);
            }
            if (_HeadTextUI != null)
            {
                HeadText_SetVisable(false);
            }
        }
    }

    /// <summary>
    /// The shadow loads asynchronously; this NPC and no parameter go to OnShadowLoadFinish.
    /// </summary>
    private void CreateShadow(string szPrefab)
    {
        ResourceManager.Instance.LoadResourceMultiParam<Npc, object>(szPrefab, this, null, OnShadowLoadFinish, uint.MaxValue, false);
    }

    /// <summary>
    /// Needs a slot; a null asset adds nothing.
    /// </summary>
    private void AddShadow(NpcAsset asset)
    {
        if (asset == null)
        {
            return;
        }
        slot.AddShadowToMaster(asset.shadow.transform);
    }

    /// <summary>
    /// A successful load also reports one preload task done to the loading view; a failed load only
    /// logs.
    /// </summary>
    private static void OnShadowLoadFinish(object obj, Npc npc, object param)
    {
        GameObject prefab = obj as GameObject;
        if (prefab == null)
        {
            XLogger.Error("Load Npc Shadow failed", null);
            return;
        }
        npc.ShadowAnimator = NpcAnimator.Use(prefab, null);
        // The shadow can load before any feature has made the slot.
        npc.ShadowAnimator.transform.SetParent(npc.slot != null ? npc.slot.m_FeatureRoot.transform : npc.m_Transform);
        npc.ShadowAnimator.OnResLoaded(PlayerPart.shadow, default(PlayerFeatureData), npc, null);
        XSingleton<XGame>.singleton.LoadingView.PreloadTaskFinish();
    }

    /// <summary>
    /// Needs a slot to release the shadow into.
    /// </summary>
    private void ClearShadow()
    {
        if (ShadowAnimator != null)
        {
            ShadowAnimator.transform.SetParent(null);
            slot.ReleasePart(ShadowAnimator);
            ShadowAnimator = null;
        }
    }

    /// <summary>
    /// Created once; cast effects hang on this object.
    /// </summary>
    private void CreateSkillCaster()
    {
        if (_SkillCasterTrans == null)
        {
            GameObject caster = new GameObject("SkillAnimator");
            caster.layer = LayerMask.NameToLayer("HierarchyObj");
            caster.transform.SetParent(m_Transform, false);
            _SkillCasterTrans = caster.transform;
        }
    }

    public void ClearSkillCaster()
    {
        if (_SkillCasterTrans != null)
        {
            _SkillCasterTrans.SetParent(null);
            UnityEngine.Object.Destroy(_SkillCasterTrans.gameObject);
            _SkillCasterTrans = null;
        }
    }

    /// <summary>
    /// Without a lock range object nothing changes, not even the state flag.
    /// </summary>
    public void ShowSkillLockRange(bool bShow, float nScale)
    {
        if (bShow)
        {
            if (m_SkillLockRangeObject == null)
            {
                return;
            }
            m_SkillLockRangeObject.SetActive(true);
            SetSkillLockRange(nScale);
            m_bShowSkillLockRangeState = true;
            return;
        }
        else
        {
            if (m_SkillLockRangeObject == null)
            {
                return;
            }
            m_SkillLockRangeObject.SetActive(false);
            m_bShowSkillLockRangeState = false;
            return;
        }
    }

    /// <summary>
    /// Applies one uniform scale and needs the lock range object to exist.
    /// </summary>
    public void SetSkillLockRange(float nScale)
    {
        m_CurSkillLockRangeScale.z = nScale;
        m_CurSkillLockRangeScale.x = nScale;
        m_CurSkillLockRangeScale.y = nScale;
        m_SkillLockRangeObject.transform.localScale = m_CurSkillLockRangeScale;
    }

    private void CreateSkillLockRange()
    {
        if (m_SkillLockRangeObject == null)
        {
            m_bShowSkillLockRangeState = false;
        }
    }
}
