// Stands in for UnityEngine.ImageConversion: LoadImage takes a PNG's size from its header and keeps the encoded bytes; no decoding.
namespace UnityEngine
{
    public static class ImageConversion
    {
        public static bool LoadImage(this Texture2D tex, byte[] data)
        {
            // PNG: 8-byte signature, then the IHDR chunk with big-endian width and height.
            if (data == null || data.Length < 24 || data[0] != 0x89 || data[1] != (byte)'P' || data[2] != (byte)'N' || data[3] != (byte)'G')
                return false;
            tex.width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
            tex.height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            tex.SetPixelData(data, 0);
            return true;
        }
    }
}
