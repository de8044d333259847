/*
 * Applies a two-pass separable blur to the active color target with the blur feature material. The
 * first pass blurs vertically into a temporary full-size texture, and the second blurs
 * horizontally into either the active target or a target set by SetOverrideDestRt. Features calls
 * Execute at the registered pass event, and GetAttributeFlag tells it whether only one Blur may
 * run per event.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace SrpEngine
{
    public class Blur : IFeature, IExecute
    {
        private RenderTargetHandle rtHandle;
        private int offsetsID;
        private RenderTargetIdentifier overrideDestRt;
        private float blurFactor = 3.0f;

        public Blur()
        {
            offsetsID = Shader.PropertyToID("_Offsets");
            rtHandle = new RenderTargetHandle();
            rtHandle.Init("_BlurTexture");
            overrideDestRt = BuiltinRenderTextureType.None;
        }

        public void SetOverrideDestRt(RenderTargetIdentifier destRt)
        {
            overrideDestRt = destRt;
        }

        public void Execute(PassEvent evt, PipelineContext pipelineContext)
        {
            CommandBuffer cmd = CommandBufferPool.Get("BlurFeature");

            RenderTargetIdentifier blurDestRT = rtHandle.Identifier();
            RenderTargetIdentifier destRT = RenderTarget.Instance.GetActiveColorRT();
            RenderTargetIdentifier blurSrcRT = destRT;

            bool isOverrideDestRt = false;

            if (overrideDestRt != BuiltinRenderTextureType.None)
            {
                isOverrideDestRt = true;
                destRT = overrideDestRt;
            }

            int width = Cameras.cameraWidth;
            int height = Cameras.camerHeight;

            // Worked example at 1920x1080 with blurFactor 3: the vertical offset is 3 *
            // 0.001953125 = 0.005859375, and the horizontal offset is divided by the aspect ratio
            // 1.778, giving about 0.0033, so each step spans about 6.3 pixels.
            var ratio = (1.0f * width) / (1.0f * height);
            var rateBlur = 0.001953125f;

            var p = new Vector4(0, blurFactor * rateBlur, 0, 0);
            cmd.SetGlobalVector(offsetsID, p);

            cmd.GetTemporaryRT(rtHandle.id, RenderTextures.GetColorRtDescriptor(pipelineContext, RtDimensionSize.Full, false));
            cmd.Blit(blurSrcRT, blurDestRT, pipelineContext.resources.featureMaterials.blur);

            p = new Vector4(blurFactor / ratio * rateBlur, 0, 0, 0);
            cmd.SetGlobalVector(offsetsID, p);

            // Without an override this writes back into the active target it read from, so that
            // target stays bound; with an override the Blit leaves the override target bound,
            // which is why it is reverted below.
            cmd.Blit(blurDestRT, destRT, pipelineContext.resources.featureMaterials.blur);

            cmd.ReleaseTemporaryRT(rtHandle.id);

            pipelineContext.context.ExecuteCommandBuffer(cmd);
            CommandBufferPool.Release(cmd);

            if (isOverrideDestRt)
            {
                RenderTarget.Instance.RevertRenderTarget(pipelineContext);
            }
        }

        public void Execute(ProcessStep processStep, PipelineContext pipelineContext) { }

        public AttributeFlag GetAttributeFlag(PipelineContext pipelineContext)
        {
            // With an override each Blur writes its own target, so several may run at one event;
            // otherwise SingleInPassEvent lets only the first Blur per event run.
            if (BuiltinRenderTextureType.None != overrideDestRt)
            {
                return AttributeFlag.Intermediate;
            }
            return AttributeFlag.SingleInPassEvent | AttributeFlag.Intermediate;
        }
    }
}
