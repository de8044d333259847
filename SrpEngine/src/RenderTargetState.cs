/*
 * Holds one color render target and its load/store action; Clear resets both, and a None target is
 * what IsInvalid reports as invalid.
 */
using UnityEngine.Rendering;

namespace SrpEngine
{
    // 记录当前Command执行到哪个阶段的RenderTexture状态
    public class RenderTargetState
    {
        // color render target identifier
        public RenderTargetIdentifier colorRT;
        // color action
        public RenderBufferAction colorAction;
        
        public RenderTargetState()
        {
            Clear();
        }

        public void Clear()
        {
            colorRT = BuiltinRenderTextureType.None;
            // The action goes back to Load_Store on reset as well, so no action set for an earlier
            // target carries over.
            colorAction = new RenderBufferAction(RenderBufferType.Color, RenderBufferActionType.Load_Store);
        }

        public bool IsInvalid()
        {
            return colorRT == BuiltinRenderTextureType.None;
        }
    }
}
