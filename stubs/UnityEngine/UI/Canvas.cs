// Stands in for UnityEngine.Canvas: settings held plainly; willRenderCanvases is raised once a frame from EngineLoop.Render.
using System;

namespace UnityEngine
{
    [Flags]
    public enum AdditionalCanvasShaderChannels
    {
        /// <summary>
        /// Only None and Normal are defined here; Unity also has the TexCoord1, TexCoord2,
        /// TexCoord3 and Tangent flags.
        /// </summary>
        None = 0,
        Normal = 8,
    }

    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

    public sealed class Canvas : Behaviour
    {
        public delegate void WillRenderCanvases();

        static WillRenderCanvases s_WillRenderCanvases;
        static Material s_DefaultMaterial;

        // Each subscription makes sure the frame loop's Render step raises the event (once).
        public static event WillRenderCanvases willRenderCanvases
        {
            add
            {
                EngineLoop.Render -= SendWillRenderCanvases;
                EngineLoop.Render += SendWillRenderCanvases;
                s_WillRenderCanvases += value;
            }
            remove { s_WillRenderCanvases -= value; }
        }

        static void SendWillRenderCanvases() => s_WillRenderCanvases?.Invoke();

        public static Material GetDefaultCanvasMaterial() => s_DefaultMaterial ??= new Material(Shader.Find("UI/Default"));

        public AdditionalCanvasShaderChannels additionalShaderChannels { get; set; }
        public float scaleFactor { get; set; } = 1f;
        public bool pixelPerfect { get; set; }
        public Camera worldCamera { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
        public bool overrideSorting { get; set; }
        public RenderMode renderMode { get; set; }

        // The top-most canvas among this one and its ancestors.
        public Canvas rootCanvas
        {
            get
            {
                var root = this;
                for (var t = transform.parent; t != null; t = t.parent)
                {
                    var c = t.GetComponent<Canvas>();
                    if (c != null) root = c;
                }
                return root;
            }
        }
    }
}
