/*
 * Turns an RtDimensionSize divisor into pixel sizes taken from either the screen or the current
 * camera, never below one pixel, and chooses colour formats from a format choice and an HDR flag.
 * The GetTemporary overloads pass straight to RenderTexture's temporary pool, and each texture
 * taken there is meant to come back through ReleaseTemporary, as RenderTarget.Pop does for its
 * intermediates.
 */
using UnityEngine;

namespace SrpEngine
{
    /// <summary>
    /// Sizes and formats render textures relative to the screen or camera, and wraps the engine's
    /// temporary render texture pool.
    /// </summary>
    public static class RenderTextures
    {
        public static void GetRenderTextureSize(RtDimensionSize rtDimensionSize, out int width, out int height)
        {
            // Integer division rounds down and Mathf.Max keeps each side at least 1: a 1920 by
            // 1080 screen at rdsDiv_8 gives 240 by 135, and a 5-pixel-wide screen at rdsDiv_8
            // gives 0, raised to 1.
            width = Mathf.Max(Screen.width / (int)rtDimensionSize, 1);
            height = Mathf.Max(Screen.height / (int)rtDimensionSize, 1);
        }

        /// <summary>
        /// A colour texture without depth, sized from the context's camera.
        /// </summary>
        public static RenderTextureDescriptor GetColorRtDescriptor(PipelineContext pipelineContext, RtDimensionSize rtDimensionSize, bool isHdr)
        {
            // Uses the camera's pixel size, not the screen's, so a camera with a smaller rect or
            // target texture gets a matching texture; rounding and the clamp to 1 work as in
            // GetRenderTextureSize.
            int width = Mathf.Max(pipelineContext.camera.pixelWidth / (int)rtDimensionSize, 1);
            int height = Mathf.Max(pipelineContext.camera.pixelHeight / (int)rtDimensionSize, 1);
            // Depth bits of 0 mean no depth buffer, and the format choice is fixed to Default, so
            // only isHdr picks between DefaultHDR and Default.
            return new RenderTextureDescriptor(width, height, GetRenderTextureFormat(ColorRtForamt.Default, isHdr), 0);
        }

        public static RenderTextureFormat GetRenderTextureFormat(ColorRtForamt colorRtForamt, bool isHdr)
        {
            // The packed float format ignores isHdr.
            if (ColorRtForamt.R11B11G10 == colorRtForamt)
            {
                return RenderTextureFormat.RGB111110Float;
            }
            return isHdr ? RenderTextureFormat.DefaultHDR : RenderTextureFormat.Default;
        }

        public static RenderTexture GetTemporary(RenderTextureDescriptor descriptor)
        {
            return RenderTexture.GetTemporary(descriptor);
        }

        public static RenderTexture GetTemporary(int width, int height, int depth, RenderTextureFormat format = RenderTextureFormat.Default)
        {
            return RenderTexture.GetTemporary(width, height, depth, format);
        }

        public static RenderTexture GetTemporary(RtDimensionSize rtDimensionSize, int depth, RenderTextureFormat format)
        {
            // This overload sizes from the screen, not from a camera.
            GetRenderTextureSize(rtDimensionSize, out var width, out var height);
            return RenderTexture.GetTemporary(width, height, depth, format);
        }

        public static void ReleaseTemporary(RenderTexture renderTexture)
        {
            RenderTexture.ReleaseTemporary(renderTexture);
        }
    }
}
