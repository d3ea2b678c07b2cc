using System.Diagnostics;
using Cola.UI;
using DG.Tweening;
using Game.Common;
using RapidJson;
using Debug = Game.Common.DebugLog;
using Game.Common.GameTypes;

namespace Cola.UI.v02
{
    /// <summary>
    /// Members take implicit values 0, 1 and 2, so reordering them changes any stored value.
    /// </summary>
    public enum BulletinDivType
    {
        DivText,
        DivImage,
        DivHr
    }
    public enum BulletinAlignment
    {
        Left,
        Center,
        Right,
        Mid = Center
    }
}
