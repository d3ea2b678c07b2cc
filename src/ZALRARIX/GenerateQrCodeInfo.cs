/*
 * Holds one generated QR code as a Unity Texture2D, a Sprite and raw bytes, set independently with
 * nothing keeping them in step.
 */
using UnityEngine;

namespace ZALRARIX
{
    public class GenerateQrCodeInfo
    {
        public Texture2D Texture2D
        {
			get
			{
				return this.texture2D;
			}
			set
			{
				this.texture2D = value;
			}
        }

        public Sprite Sprite
        {
			get
			{
				return this.sprite;
			}
			set
			{
				this.sprite = value;
			}
        }

        /// <summary>
        /// The array is returned by reference, so edits to it show through this object.
        /// </summary>
        public byte[] Bytes
        {
			get
			{
				return this.bytes;
			}
			set
			{
				this.bytes = value;
			}
        }

        private Texture2D texture2D;

        private Sprite sprite;

        private byte[] bytes;
    }
}
