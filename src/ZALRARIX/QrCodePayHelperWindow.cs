/*
 * Shows a help screen with a picture read from local storage. OnInit sets the back button to play
 * the click sound and close the UI named "QrCodePayHelperWindow", and then loads
 * Settings/oem/scan_code.png under Application.persistentDataPath into coverImage. When that file
 * is absent, a debug line is logged and coverImage is left unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ZALRARIX
{
    public class QrCodePayHelperWindow : BaseView
    {
        [SerializeField] Transform root;
        [SerializeField] Button backButton;
        [SerializeField] Image coverImage;

        public override void OnInit()
        {
            backButton.onClick.AddListener(() =>
            {
                AudioManager.PlayClickButtonAudio();
                WinManager.Instance.CloseAllUI("QrCodePayHelperWindow");
            });
            loadLocalScanPicture();
        }

        public override void OnShow(object data)
        {
            Logger.Debug("UpdateWindow show");
        }

        public override void OnClose()
        {
        }

        void loadLocalScanPicture()
        {
            string basePath = Application.persistentDataPath;
            Logger.Debug("_Tag_XGM dp:" + basePath);
            string filePath = "";
            filePath = basePath + "/Settings/oem/scan_code.png";
            if (System.IO.File.Exists(filePath))
            {
                byte[] bytes = System.IO.File.ReadAllBytes(filePath);
                Logger.Debug("_Tag_XGM load scan_code.png success2:" + bytes.Length);

                // The 688×218 size only matters until LoadImage replaces it with the file's real
                // size. The sprite rect stays 688×218, so the picture needs at least those
                // dimensions.
                Texture2D t2d = new Texture2D(688, 218);
                t2d.LoadImage(bytes);
                coverImage.sprite = Sprite.Create(t2d, new Rect(0, 0, 688, 218), new Vector2(0.5f, 0.5f));
            }
            else
            {
                Logger.Debug("_Tag_XGM load scan_code.png fail2!");
            }
        }
    }
}
