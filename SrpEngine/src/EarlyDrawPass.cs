/*
 * At the CamerRender step, runs the BeforeEarlyDrawPass features and then pushes the color target
 * the camera draws into; OnCameraRenderExecuteComplete pops it, so each push must be matched by
 * that call.
 */
using UnityEngine.Rendering;

namespace SrpEngine
{
    public class EarlyDrawPass : IExecute
    {
        public void Execute(ProcessStep processStep, PipelineContext pipelineContext)
        {
            if (ProcessStep.CamerRender == processStep)
            {
                Features.Instance.Execute(PassEvent.BeforeEarlyDrawPass, pipelineContext);
                if ((pipelineContext.camerasAttributeFlag & AttributeFlag.Intermediate) != 0)
                {
                    // The override intermediate is used only when its flag is set and an override
                    // target exists; otherwise the regular intermediate is pushed.
                    if ((pipelineContext.camerasAttributeFlag & AttributeFlag.OverrideIntermediate) != 0 && null != RenderTarget.Instance.GetOverrideIntermediate())
                    {
                        RenderTarget.Instance.PushOverrideIntermediate(pipelineContext);
                    }
                    else
                    {
                        RenderTarget.Instance.PushIntermediate(pipelineContext);
                    }
                }
                else
                {
                    RenderTarget.Instance.PushCamera(pipelineContext, pipelineContext.camera);
                }
            }
        }

        public void OnCameraRenderExecuteComplete(PipelineContext pipelineContext)
        {
            RenderTarget.Instance.Pop(pipelineContext, false);
        }
    }
}
