using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

namespace SrpEngine
{
    /// <summary>
    /// Stack of the colour targets a camera draws into: its own target, a camera-sized
    /// intermediate, or an external override intermediate.
    /// </summary>
    public class RenderTarget
    {
        private static RenderTarget impl;

        private readonly Stack<RenderTargetState> states = new Stack<RenderTargetState>();
        private readonly Stack<RenderTexture> intermediates = new Stack<RenderTexture>();
        private RenderTexture overrideIntermediate;

        public static RenderTarget Instance
        {
            get
            {
                if (null == impl)
                {
                    impl = new RenderTarget();
                }
                return impl;
            }
        }

        /// <summary>
        /// Binds target on cmd with the given load and store actions.
        /// </summary>
        public static RenderTargetIdentifier WrapperTarget(CommandBuffer cmd, RenderTargetIdentifier target, RenderBufferAction action)
        {
            cmd.SetRenderTarget(target, action.loadAction, RenderBufferStoreAction.Store);
            return target;
        }

        public RenderTargetIdentifier GetActiveColorRT()
        {
            return states.Count > 0 ? states.Peek().colorRT : BuiltinRenderTextureType.None;
        }

        /// <summary>
        /// Binds the top target again, after a blit left another one bound.
        /// </summary>
        public void RevertRenderTarget(PipelineContext pipelineContext)
        {
            if (states.Count > 0)
            {
                Bind(pipelineContext, states.Peek());
            }
        }

        public RenderTexture GetOverrideIntermediate()
        {
            return overrideIntermediate;
        }

        /// <summary>
        /// With no texture the override is cleared.
        /// </summary>
        public void SetOverrideIntermediate(RenderTexture rt = null)
        {
            overrideIntermediate = rt;
        }

        public void PushOverrideIntermediate(PipelineContext pipelineContext)
        {
            Push(pipelineContext, overrideIntermediate);
        }

        public void PushIntermediate(PipelineContext pipelineContext)
        {
            var rt = RenderTextures.GetTemporary(RenderTextures.GetColorRtDescriptor(pipelineContext, RtDimensionSize.Full, false));
            intermediates.Push(rt);
            Push(pipelineContext, rt);
        }

        public void PushCamera(PipelineContext pipelineContext, Camera camera)
        {
            Push(pipelineContext, GetCameraTarget(camera));
        }

        /// <summary>
        /// Pops the top target; a target other than the camera's own is copied to the camera's
        /// target. With isRevert the target below is bound again.
        /// </summary>
        public void Pop(PipelineContext pipelineContext, bool isRevert)
        {
            var state = states.Pop();
            var cameraTarget = GetCameraTarget(pipelineContext.camera);
            if (state.colorRT != cameraTarget)
            {
                CommandBuffer cmd = CommandBufferPool.Get("FinalBlit");
                cmd.Blit(state.colorRT, cameraTarget);
                pipelineContext.context.ExecuteCommandBuffer(cmd);
                CommandBufferPool.Release(cmd);
            }
            if (intermediates.Count > 0 && state.colorRT == intermediates.Peek())
            {
                RenderTextures.ReleaseTemporary(intermediates.Pop());
            }
            if (isRevert)
            {
                RevertRenderTarget(pipelineContext);
            }
        }

        private static RenderTargetIdentifier GetCameraTarget(Camera camera)
        {
            if (null != camera.targetTexture)
            {
                return camera.targetTexture;
            }
            return BuiltinRenderTextureType.CameraTarget;
        }

        private void Push(PipelineContext pipelineContext, RenderTargetIdentifier colorRT)
        {
            var state = new RenderTargetState();
            state.colorRT = colorRT;
            states.Push(state);
            Bind(pipelineContext, state);
        }

        private static void Bind(PipelineContext pipelineContext, RenderTargetState state)
        {
            CommandBuffer cmd = CommandBufferPool.Get("SetRenderTarget");
            WrapperTarget(cmd, state.colorRT, state.colorAction);
            pipelineContext.context.ExecuteCommandBuffer(cmd);
            CommandBufferPool.Release(cmd);
        }
    }
}
