/*
 * Runs a multi-level separable blur on the active color target and writes the result into a
 * caller-supplied destination. The owner first calls SetOverrideDestRt, and usually SetValueAll,
 * then Execute(PassEvent, ...) runs Blur. Blur records a downward pass, where each level blurs
 * vertically and then horizontally into temporary targets that halve in size. It then records an
 * upward pass that re-blurs back into the larger levels, and a final copy to the destination. All
 * steps go on one pooled command buffer. The buffer is executed once at the end, and then the
 * render target is reverted.
 */
using UnityEngine;
using SrpEngine;
using UnityEngine.Rendering;

public class BlurNewF4 : SrpEngine.IFeature, IExecute
{
    /// <summary>
    /// Shader property id of the per-pass _Offsets vector, looked up once in the constructor.
    /// </summary>
    private int offsetsID = 0;
    /// <summary>
    /// Blur radius set by SetValueAll; it is scaled by stepsize to give the UV offset of each pass.
    /// </summary>
    private float gaussianMaxRadius = 0;
    /// <summary>
    /// Number of pyramid levels used by Blur. Only 10 levels exist in m_Pyramid, so it must stay
    /// between 0 and 10.
    /// </summary>
    private int count = 0;

    /// <summary>
    /// Pair of temporary render-texture ids for one level: the vertical-pass result and the
    /// horizontal-pass result.
    /// </summary>
    private struct Level
    {
        internal int ver;
        internal int hor;
    }

    private Level[] m_Pyramid;

    /// <summary>
    /// Builds per-tag property names so that several instances with different tags get distinct
    /// temporary targets.
    /// </summary>
    public BlurNewF4(string tag)
    {
        this.tag = tag;
        rtHandle = new RenderTargetHandle();
        rtHandle.Init(tag+"_GrabF4Cache");

        offsetsID = Shader.PropertyToID("_Offsets");

        // Ten levels are prepared up front; the pass count from SetValueAll indexes into this
        // fixed array.
        m_Pyramid = new Level[10];

        for (int i = 0; i < 10; i++)
        {
            m_Pyramid[i] = new Level
            {
                ver = Shader.PropertyToID(tag+"_BlurMipV" + i.ToString()),
                hor = Shader.PropertyToID(tag + "_BlurMipH" + i.ToString())
            };
        }
        // None acts as the "no destination" marker, and Blur returns early while it is still set.
        overrideDestRt = BuiltinRenderTextureType.None;
    }

    private string tag;
    private RenderTargetIdentifier overrideDestRt;
    private RtDimensionSize overrideRtSize;

    private RenderTargetHandle rtHandle;

    private bool isUseOverrideIntermediate;
    public void SetIsUseOverrideIntermediate(bool isUseOverrideIntermediate)
    {
        this.isUseOverrideIntermediate = isUseOverrideIntermediate;
    }
        
    /// <summary>
    /// Must be called with a real target before Blur does any work; the size also decides the
    /// resolution of the first level.
    /// </summary>
    public void SetOverrideDestRt(RenderTargetIdentifier overrideDestRt, RtDimensionSize overrideRtSize)
    {
        this.overrideDestRt = overrideDestRt;
        this.overrideRtSize = overrideRtSize;
    }
    public void Execute(PassEvent evt, PipelineContext pipelineContext)
    {                  
        Blur(pipelineContext);
    }

    public void Blur(PipelineContext pipelineContext)
    {
        // With no destination nothing is recorded, and the render target is not reverted either.
        if (overrideDestRt == BuiltinRenderTextureType.None)
        {
            return;
        }
        var cmdBuffer = CommandBufferPool.Get(tag+"BlurNewFeature");
        FilterMode filterMode = FilterMode.Bilinear;
        
        int width;
        int height;
        RenderTextures.GetRenderTextureSize(overrideRtSize, out width, out height);        
        // The aspect ratio is taken once from the starting size and reused for every level. For
        // 1920x1080 it is about 1.778, so with radius 2 the vertical offset is 2/512 ≈ 0.0039 and
        // the horizontal offset is about 0.0022.
        float aspect = (float)width / height;

        float stepsize = 0.001953125f;//1/512

        // Input to the first pass. The loops below move rtt to each level's horizontal result, so
        // every pass reads the previous one.
        RenderTargetIdentifier rtt = RenderTarget.Instance.GetActiveColorRT();
        RenderTextureFormat rtf = RenderTextures.GetRenderTextureFormat(ColorRtForamt.R11B11G10, false);
        // Downward pass. With count 3 and a 1920x1080 start, the levels are allocated at
        // 1920x1080, 960x540 and 480x270.
        for (int it = 0; it < count; it++)
        {
            int descMipV =m_Pyramid[it].ver;
            int descMipH = m_Pyramid[it].hor;
            // Both temporaries are allocated at the current level size with no depth buffer, and
            // are released only after the final copy.
            cmdBuffer.GetTemporaryRT(descMipV, width, height, 0, filterMode, rtf);
            cmdBuffer.GetTemporaryRT(descMipH, width, height, 0, filterMode, rtf);
            Vector4 offsets = new Vector4(0, gaussianMaxRadius * stepsize, 0, 0);//垂直模糊
            cmdBuffer.SetGlobalVector(offsetsID, offsets);
            cmdBuffer.Blit(rtt, descMipV, pipelineContext.resources.featureMaterials.blur);

            offsets = new Vector4(gaussianMaxRadius / aspect * stepsize, 0, 0, 0);//横向模糊
            cmdBuffer.SetGlobalVector(offsetsID, offsets);
            cmdBuffer.Blit(descMipV, descMipH, pipelineContext.resources.featureMaterials.blur);

            rtt = descMipH;

            // Halving is clamped at 1 so that very small targets never reach zero size.
            width = Mathf.Max(width / 2, 1);
            height = Mathf.Max(height / 2, 1);
        }

        // Upward pass from the second-smallest level back to level 0. It writes into the
        // temporaries already allocated at those sizes. With count 0 or 1 this loop does not run.
        for (int it = count - 2; it >= 0; it--)
        {
            int descMipV = m_Pyramid[it].ver;
            int descMipH = m_Pyramid[it].hor;
            Vector4 offsets = new Vector4(0, gaussianMaxRadius * stepsize, 0, 0);//垂直模糊                      
            cmdBuffer.SetGlobalVector(offsetsID, offsets);           
            cmdBuffer.Blit(rtt, descMipV, pipelineContext.resources.featureMaterials.blur);

            offsets = new Vector4(gaussianMaxRadius / aspect * stepsize, 0, 0, 0);//横向模糊                 
            cmdBuffer.SetGlobalVector(offsetsID, offsets);
            cmdBuffer.Blit(descMipV, descMipH, pipelineContext.resources.featureMaterials.blur);
            
            rtt = descMipH;
        }

        Material finalMaterial = pipelineContext.TryGetSharedMaterial(pipelineContext.resources.builtinShaders.blit);
        // Copies the last result to the destination. With count 0 both loops are skipped, so this
        // copies the active color target directly.
        cmdBuffer.Blit(rtt, overrideDestRt, finalMaterial);


        for (int it = 0; it < count; it++)
        {
            cmdBuffer.ReleaseTemporaryRT(m_Pyramid[it].ver);
            cmdBuffer.ReleaseTemporaryRT(m_Pyramid[it].hor);
        }
        pipelineContext.context.ExecuteCommandBuffer(cmdBuffer);
        CommandBufferPool.Release(cmdBuffer);
        
        // Runs after the buffer is executed, restoring the pipeline's render target that the blits
        // changed.
        RenderTarget.Instance.RevertRenderTarget(pipelineContext);

    }
        
    public void Execute(ProcessStep processStep, PipelineContext pipelineContext)
    {
    }

    /// <summary>
    /// Always reports Blurt, and adds UseOverrideIntermediate when the matching setter has turned
    /// it on.
    /// </summary>
    public AttributeFlag GetAttributeFlag(PipelineContext pipelineContext)
    {
        AttributeFlag ret = AttributeFlag.Blurt;
        if(isUseOverrideIntermediate)
        {
            ret = ret | AttributeFlag.UseOverrideIntermediate;
        }
        return ret;
    }
    /// <summary>
    /// The iteration value becomes the level count, which indexes m_Pyramid. Values above 10 would
    /// go past the array.
    /// </summary>
    public void SetValueAll(float radius, int iteration)
    {
        gaussianMaxRadius = radius;
        count = iteration;
    }
}
