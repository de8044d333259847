using System.Collections.Generic;
using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// The live renderers of the game, each with the tag of what registered it.
    /// </summary>
    public static class Renderers
    {
        public enum RendererTag
        {
            Aa,
        }

        static Dictionary<Renderer, RendererTag> renderers = new Dictionary<Renderer, RendererTag>();

        public static void Add(Renderer renderer, RendererTag tag)
        {
            if (renderer != null)
            {
                renderers[renderer] = tag;
            }
        }

        public static void Remove(Renderer renderer)
        {
            if (renderer != null)
            {
                renderers.Remove(renderer);
            }
        }
    }
}
