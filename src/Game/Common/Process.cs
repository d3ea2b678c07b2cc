/*
 * Defines the data shapes for map scenery objects: a file header with object counts, a runtime
 * object that converts itself into an IpotTree leaf, and serializable records for stored object
 * data. BuildinObj.ConvertToIpotObj copies the object's image, layer and angle into a leaf and
 * picks the leaf type from the property bits. The serializable records keep a variable list of
 * positions per object, while the runtime object holds two fixed coordinates.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.UI;
using System.Net.Sockets;
using UnityEngine.SceneManagement;

namespace Game.Common
{
    #region 结构和类

    /// <summary>
    /// 地图建筑物文件头
    /// </summary>
    public struct BuildinObjFileHead
    {
        /// <summary>
        /// The total is a uint, while each per-kind count is a ushort and so cannot exceed 65535.
        /// </summary>
        public uint BuildinObjNum;                                 // 地图中的建筑物数目
        public ushort BuildinObjTreeNum;                           // 地图中的XX建筑物数目
        public ushort BuildinObjLineNum;                           // 地图中的XX建筑物数目
        public ushort BuildinObjPointNum;                          // 地图中的XX建筑物数目
        public ushort BuildinObjAboveNum;                          // 地图中的XX建筑物数目
        public ushort MaxAboveHeadObjOrder;                        // 在用XX建筑物最大序号
        public ushort BulidinLightNum;                             // 地图中的XXXX建筑物数目
    }
    public struct GameVector2Int
    {
        public int X;
        public int Y;
    }
    /// <summary>
    /// 地图建筑物实例
    /// </summary>
    public class BuildinObj
    {
        public uint Id;                    //建筑物Id
        public uint Props;     //建筑物属性
        public TriDimensionCoord ObjPos1;   //建筑物地图坐标1
        public TriDimensionCoord ObjPos2;   //建筑物地图坐标2
        /// <summary>
        /// AngleXY is in radians, while BuildinObjInfoR.Angle is in degrees, so moving a value
        /// between them needs a conversion.
        /// </summary>
        public float AngleXY;                   //在XY平面上的旋转角度(单位:弧度 [0.00~MAX_ANGLE_XY])
        public float NodicalY;                 //建筑物在Y轴方向上的标定点

        public enum PaintType
        {
            Sprite,
            SpriteClone,
            SpritePart
        }

        public int Layer;
        public uint Color;
        public Sprite CurSprite;
        public BuildinObjAnimitor Animitor;
        public GameLogicPoint OffsetXY;

        /// <summary>
        /// Both position getters read ObjPos1 only; ObjPos2 is not used for them.
        /// </summary>
        public int GetPosX()
        {
            return ObjPos1.x;
        }

        public int GetPosY()
        {
            return ObjPos1.y;
        }

        /// <summary>
        /// The tree's leaf for this object: scenery of the point kind hangs as a point leaf, lines and
        /// trees as branch leaves, which are the ones painted.
        /// </summary>
        public IpotTree.IpotBuildinObj ConvertToIpotObj()
        {
            IpotTree.IpotBuildinObj leaf = new IpotTree.IpotBuildinObj();
            // The leaf keeps a reference back to this object, so changes to the object are visible
            // through the leaf.
            leaf.BuildinObj = this;
            // The object's Id is used directly as the leaf's image ID.
            leaf.ImageId = Id;
            leaf.Layer = Layer;
            leaf.AngleXY = AngleXY;
            leaf.NodicalY = NodicalY;
            // Only the bits under eMask decide the type: two objects that differ only outside the
            // mask get the same leaf type, and every value other than ePoint becomes a BranchLeaf.
            leaf.Type = (Props & (uint)SceneBuildinObjProp.eMask) == (uint)SceneBuildinObjProp.ePoint ? IpotTree.IpotLeafType.PointLeaf : IpotTree.IpotLeafType.BranchLeaf;
            return leaf;
        }
    }
    /// <summary>
    /// 地图建筑物实例定值结构信息,此结构非紧凑结构
    /// </summary>
    [Serializable]
    public class BuildinObjDataR
    {
        /// <summary>
        /// This mirrors the file header counts: a uint total and ushort counts per kind.
        /// </summary>
        public uint Num;                //建筑物数目
        public ushort TreeNum;               // 地图中的XX数目
        public ushort LineNum;               // 地图中的XX数目
        public ushort PointNum;              // 地图中的XX数目
        public ushort AboveNum;              // 地图中的XX数目
        public List<BuildinObjInfoR> ObjInfos; //XX记录密集度集合
    }

    /// <summary>
    /// 地图建筑物实例定值结构信息,此结构非紧凑结构
    /// </summary>
    [Serializable]
    public class BuildinObjInfoR
    {
        public int X; // 区域X
        public int Y;// 区域Y
        public uint Id;     //建筑物Id
        public uint Prop;//建筑物属性
        public float Angle;   //在XY平面上的旋转角度(单位:度 [0~360]，3dmax中y轴）
        public float NodicalY;                 //建筑物在Y轴方向上的标定点
        /// <summary>
        /// Holds any number of positions, unlike BuildinObj, which keeps exactly two.
        /// </summary>
        public List<DimensionCoord> ObjPosSet;           //建筑物多位置点信息
    }

    [Serializable]
    public class DimensionCoord
    {
        public int x;
        public int y;
        public int z;
    }

    /// <summary>
    /// The members take the implicit values 0 to 3, from Up to Cross.
    /// </summary>
    public enum GeometricFigureRelation
    {
        Up,
        On,
        Down,
        Cross
    }

    /// <summary>
    /// Pairs a Length2 value with the tree leaf it belongs to.
    /// </summary>
    public class LineObjItem
    {
        public int Length2;
        public IpotTree.IpotBuildinObj obj;
    }


    #endregion
}
