/*
 * Reinterprets Unity Color32 pixel arrays as raw bytes and back by pinning the array and
 * block-copying memory, four bytes per color in r, g, b, a order; null or empty input gives null.
 */
using System.Runtime.InteropServices;
using UnityEngine;

namespace ZALRARIX
{
    public class TransformTypeUtils : Singleton<TransformTypeUtils>
    {
        public static byte[] ConvertColor32ArrayToByteArray(Color32[] colors)
        {
            if (colors == null || colors.Length == 0)
                return null;

            int length = Marshal.SizeOf(typeof(Color32)) * colors.Length;
            byte[] bytes = new byte[length];

            // Pinning keeps the garbage collector from moving the array during the copy, and
            // finally frees the handle even if the copy throws.
            GCHandle handle = GCHandle.Alloc(colors, GCHandleType.Pinned);
            try
            {
                Marshal.Copy(handle.AddrOfPinnedObject(), bytes, 0, length);
            }
            finally
            {
                handle.Free();
            }

            return bytes;
        }

        public static Color32[] ConvertByteArrayToColor32Array(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return null;

            int size = Marshal.SizeOf(typeof(Color32));
            // Integer division drops leftover bytes: 10 bytes give 2 colors with the last 2 bytes
            // ignored, while 1 to 3 bytes give an empty array rather than null.
            Color32[] colors = new Color32[bytes.Length / size];
            int length = colors.Length * size;

            GCHandle handle = GCHandle.Alloc(colors, GCHandleType.Pinned);
            try
            {
                Marshal.Copy(bytes, 0, handle.AddrOfPinnedObject(), length);
            }
            finally
            {
                handle.Free();
            }

            return colors;
        }
    }
}
