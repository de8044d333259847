// Stands in for UnityEngine's textures (Texture, Texture2D, Texture2DArray, RenderTexture with its temporary pool) and Graphics.CopyTexture: sizes, formats and pixel data held plainly, no GPU.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextureFormat { RGBA32 = 4, RFloat = 18 }
    public enum TextureWrapMode { Repeat = 0 }
    public enum FilterMode { Bilinear = 1 }
    public enum RenderTextureFormat { Default = 7, DefaultHDR = 9, RGB111110Float = 22 }

    public class Texture : Object
    {
        // Pixel data per (array element, mip level).
        internal readonly Dictionary<(int, int), Array> m_Data = new Dictionary<(int, int), Array>();

        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public Vector2 texelSize => new Vector2(1f / width, 1f / height);
        public int mipmapCount { get; protected set; } = 1;
        public TextureWrapMode wrapMode { get; set; }
        public FilterMode filterMode { get; set; }
        public float mipMapBias { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height, TextureFormat textureFormat, int mipCount, bool linear)
        {
            this.width = width;
            this.height = height;
            format = textureFormat;
            // linear is ignored, and a mipCount of -1, which asks Unity for the full mip chain,
            // gives one level here.
            mipmapCount = Math.Max(mipCount, 1);
        }

        public TextureFormat format { get; }

        static Texture2D s_WhiteTexture;
        public static Texture2D whiteTexture => s_WhiteTexture ??= new Texture2D(4, 4, TextureFormat.RGBA32, 1, false) { name = "UnityWhite" };

        public void SetPixelData<T>(T[] data, int mipLevel, int sourceDataStartIndex = 0)
        {
            var copy = new T[data.Length - sourceDataStartIndex];
            Array.Copy(data, sourceDataStartIndex, copy, 0, copy.Length);
            m_Data[(0, mipLevel)] = copy;
        }

        // Uploads to the GPU in the engine; the stand-in keeps the data where it is.
        public void Apply() { }
    }

    public class Texture2DArray : Texture
    {
        /// <summary>
        /// textureFormat and linear are not kept in this stub, unlike Unity, which stores both.
        /// </summary>
        public Texture2DArray(int width, int height, int depth, TextureFormat textureFormat, int mipCount, bool linear)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
            mipmapCount = Math.Max(mipCount, 1);
        }

        public int depth { get; }
    }

    public struct RenderTextureDescriptor
    {
        public RenderTextureDescriptor(int width, int height, RenderTextureFormat colorFormat, int depthBufferBits)
        {
            this.width = width;
            this.height = height;
            this.colorFormat = colorFormat;
            this.depthBufferBits = depthBufferBits;
        }

        public int width { get; set; }
        public int height { get; set; }
        public RenderTextureFormat colorFormat { get; set; }
        public int depthBufferBits { get; set; }
    }

    public class RenderTexture : Texture
    {
        static readonly List<RenderTexture> s_FreeTemporaries = new List<RenderTexture>();

        public RenderTexture(RenderTextureDescriptor desc)
        {
            descriptor = desc;
            width = desc.width;
            height = desc.height;
        }

        public RenderTextureDescriptor descriptor { get; }

        // A released temporary with the same descriptor is handed out again.
        public static RenderTexture GetTemporary(RenderTextureDescriptor desc)
        {
            int i = s_FreeTemporaries.FindIndex(rt => rt && rt.descriptor.Equals(desc));
            if (i < 0) return new RenderTexture(desc);
            var found = s_FreeTemporaries[i];
            s_FreeTemporaries.RemoveAt(i);
            return found;
        }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0, RenderTextureFormat format = RenderTextureFormat.Default) =>
            GetTemporary(new RenderTextureDescriptor(width, height, format, depthBuffer));

        public static void ReleaseTemporary(RenderTexture temp)
        {
            // Released temporaries stay pooled indefinitely, while Unity frees ones left unused
            // for a few frames.
            if (temp && !s_FreeTemporaries.Contains(temp)) s_FreeTemporaries.Add(temp);
        }
    }

    public static class Graphics
    {
        public static void CopyTexture(Texture src, int srcElement, int srcMip, Texture dst, int dstElement, int dstMip)
        {
            // No size or format check is made here, unlike Unity, which reports mismatched
            // textures as errors.
            if (src.m_Data.TryGetValue((srcElement, srcMip), out var data)) dst.m_Data[(dstElement, dstMip)] = (Array)data.Clone();
        }
    }
}
