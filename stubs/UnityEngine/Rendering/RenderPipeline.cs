// Stands in for the engine's scriptable render pipeline hook (GraphicsSettings, RenderPipelineAsset, RenderPipeline, ScriptableRenderContext) and SRP Core's Volume: each frame, after LateUpdate, the enabled cameras are rendered through the pipeline of the asset the graphics settings name.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Rendering
{
    public struct ScriptableRenderContext
    {
        readonly List<RenderCommand> m_Executed;

        internal ScriptableRenderContext(List<RenderCommand> executed) { m_Executed = executed; }

        // Commands executed through this context this frame, in order (no drawing happens).
        public IReadOnlyList<RenderCommand> executedCommands => m_Executed;

        public void ExecuteCommandBuffer(CommandBuffer commandBuffer) => m_Executed.AddRange(commandBuffer.m_Commands);

        // Applies the global keyword changes of the executed commands.
        public void Submit()
        {
            foreach (var c in m_Executed)
            {
                if (c.name == nameof(CommandBuffer.EnableShaderKeyword)) Shader.EnableKeyword((string)c.args[0]);
                else if (c.name == nameof(CommandBuffer.DisableShaderKeyword)) Shader.DisableKeyword((string)c.args[0]);
            }
        }
    }

    public abstract class RenderPipelineAsset : ScriptableObject
    {
        protected internal abstract RenderPipeline CreatePipeline();
    }

    public abstract class RenderPipeline
    {
        protected internal abstract void Render(ScriptableRenderContext context, List<Camera> cameras);
    }

    public static class GraphicsSettings
    {
        static RenderPipelineAsset s_Asset;
        static RenderPipeline s_Pipeline;

        public static RenderPipelineAsset renderPipelineAsset
        {
            get => s_Asset;
            set
            {
                s_Asset = value;
                s_Pipeline = null;
            }
        }

        // The engine's render step (EngineLoop.Step, after LateUpdate): enabled cameras of active objects, by depth.
        internal static void RenderFrame()
        {
            if (s_Asset is null) return;
            if (s_Pipeline == null) s_Pipeline = s_Asset.CreatePipeline();
            var cameras = Camera.allCameras.OrderBy(c => c.depth).ToList();
            try { s_Pipeline.Render(new ScriptableRenderContext(new List<RenderCommand>()), cameras); }
            catch (System.Exception ex) { Debug.LogException(ex); }
        }
    }

    public class Volume : MonoBehaviour { }
}
