/*
 * Copies the active color target into a separate texture at the registered pass event. The copy
 * goes to either a target set by SetOverrideDestRt or a temporary _GrabTexture whose size and
 * color format come from SetRtDimensionSize and SetColorRtFormat. The previous render target is
 * restored afterwards.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace SrpEngine
{
    public class Grab : IFeature, IExecute
    {
        private RenderTargetHandle rtHandle;
        private RenderTargetIdentifier overrideDestRt;
        private RtDimensionSize rtDimensionSize;
        /// <summary>
        /// Stays at the enum's default value until SetColorRtFormat is called.
        /// </summary>
        private ColorRtForamt colorRtForamt;

        public Grab()
        {
            rtHandle = new RenderTargetHandle();
            rtHandle.Init("_GrabTexture");
            overrideDestRt = BuiltinRenderTextureType.None;
            rtDimensionSize = RtDimensionSize.Full;

        }

        public void SetOverrideDestRt(RenderTargetIdentifier overrideDestRt)
        {
            this.overrideDestRt = overrideDestRt;
        }

        public void SetRtDimensionSize(RtDimensionSize rtDimensionSize)
        {
            this.rtDimensionSize = rtDimensionSize;
        }

        public void SetColorRtFormat(ColorRtForamt colorRtForamt)
        {
            this.colorRtForamt = colorRtForamt;
        }

        public void Execute(PassEvent evt, PipelineContext pipelineContext)
        {
            CommandBuffer cmd = CommandBufferPool.Get("GrabFeature");
            RenderTargetIdentifier destRT;

            if (overrideDestRt != BuiltinRenderTextureType.None)
            {
                // The override target is wrapped with ColorOnlyStore before use; the size and
                // format settings do not apply to it.
                destRT = RenderTarget.WrapperTarget(cmd, overrideDestRt, RenderBufferAction.ColorOnlyStore);
            }
            else
            {
                RenderTextureDescriptor grabTextureDescriptor = RenderTextures.GetColorRtDescriptor(pipelineContext, rtDimensionSize, false);
                // The format from SetColorRtFormat replaces the descriptor's own color format,
                // while the dimensions still follow rtDimensionSize.
                grabTextureDescriptor.colorFormat = RenderTextures.GetRenderTextureFormat(colorRtForamt, false);
                cmd.GetTemporaryRT(rtHandle.id, grabTextureDescriptor);
                destRT = rtHandle.Identifier();
            }

            RenderTargetIdentifier srcRT = RenderTarget.Instance.GetActiveColorRT();
            cmd.Blit(srcRT, destRT);
            pipelineContext.context.ExecuteCommandBuffer(cmd);
            CommandBufferPool.Release(cmd);
            
            // Blit leaves its destination bound as the render target, so the previous target is
            // restored for later drawing.
            RenderTarget.Instance.RevertRenderTarget(pipelineContext);
        }

        public void Execute(ProcessStep processStep, PipelineContext pipelineContext) { }

        public AttributeFlag GetAttributeFlag(PipelineContext pipelineContext)
        {
            // With an override each Grab writes its own target, so several can run per event;
            // otherwise only the first Grab per event runs.
            if (BuiltinRenderTextureType.None != overrideDestRt)
            {
                return AttributeFlag.Intermediate;
            }
            return AttributeFlag.SingleInPassEvent | AttributeFlag.Intermediate;
        }
    }
}
