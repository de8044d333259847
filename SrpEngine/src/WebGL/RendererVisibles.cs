using System.Collections.Generic;
using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// Turns a renderer's rendering off while any reason for it holds; each reason is set and
    /// cleared on its own.
    /// </summary>
    public static class RendererVisibles
    {
        [System.Flags]
        public enum RenderingReason
        {
            ForceOffMat = 1,
            ForceOffMesh = 2,
            IndividualMesh = 4,
            ObjectCulled = 8,
        }

        static Dictionary<Renderer, RenderingReason> reasons = new Dictionary<Renderer, RenderingReason>();

        public static void SetForceRenderingOff(Renderer renderer, bool isOff, RenderingReason reason)
        {
            if (renderer == null)
            {
                return;
            }

            reasons.TryGetValue(renderer, out var held);
            held = isOff ? held | reason : held & ~reason;
            if (held == 0)
                reasons.Remove(renderer);
            else
                reasons[renderer] = held;
            renderer.forceRenderingOff = held != 0;
        }

        /// <summary>
        /// Forgets the renderer's reasons, as it goes away.
        /// </summary>
        public static void UnRegister(Renderer renderer)
        {
            if (renderer != null)
            {
                reasons.Remove(renderer);
            }
        }
    }
}
