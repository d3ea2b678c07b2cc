using UnityEngine;

namespace Cola.UI.v02
{
    /// <summary>
    /// The prefabs the bulletin builds its blocks from: a rich text and an image.
    /// </summary>
    public class CutoutAssets
    {
        private static CutoutAssets s_Instance;

        public GameObject richTxtPrefab;
        public GameObject imagePrefab;

        public static CutoutAssets Instance => s_Instance ??= new CutoutAssets
        {
            richTxtPrefab = Resources.Load<GameObject>("Bulletin/RichTxt"),
            imagePrefab = Resources.Load<GameObject>("Bulletin/Image")
        };
    }
}
