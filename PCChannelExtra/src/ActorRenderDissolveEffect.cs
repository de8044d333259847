/*
 * Drives a dissolve shader effect on an actor's renderers. It enables the Dissolve keyword on each
 * renderer's cloned material, assigns a dissolve texture and ramps the x component of
 * _PostEffectParam from 0 toward 1. PlayEffect refuses to start without a texture, so SetTexture
 * must come first. UpdateEffect then advances the ramp once per call while isPlaying holds, and
 * StopEffect turns the keyword off again.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.Rendering;
using SrpEngine;

public class ActorRenderDissolveEffect : IActorRenderEffect
{
    private bool isPlaying = false;
    private Texture dissolveTexture;

    private List<ActorRender.RenderItem> renderList;

    public ActorRenderDissolveEffect(List<ActorRender.RenderItem> renderList)
    {
        this.renderList = renderList;
    }

    public ActoRenderEffectType GetEffectType()
    {
        return ActoRenderEffectType.DissolveEffect;
    }

    public void SetTexture(Texture dissolveTexture)
    {
        // Stopping first turns off the keyword of any running dissolve, so a new texture only
        // takes effect after PlayEffect is called again.
        StopEffect();
        this.dissolveTexture = dissolveTexture;
    }

    public void PlayEffect()
    {
        // Does nothing if already playing, so a second call cannot reset a ramp in progress.
        if (isPlaying || renderList == null || null == dissolveTexture) return;

        isPlaying = true;
        for (var i = 0; i < renderList.Count; ++i)
        {
            ActorRender.RenderItem item = renderList[i];
            Material clonedMaterial = MaterialMgr.Instance.GetClonedMaterial(item.renderer);
            if (null != item.renderer && null != clonedMaterial)
            {
                OptimizeShaderKeywordAsset.EnableKeyword(clonedMaterial, "Dissolve", true);
                // Progress starts at 0; UpdateEffect reads it back from the material rather than
                // keeping its own counter.
                clonedMaterial.SetVector("_PostEffectParam", new Vector4(0f, 0f, 0f, 0f));
                clonedMaterial.SetTexture("_PostEffectTex", dissolveTexture);
                clonedMaterial.SetTextureScale("_PostEffectTex", new Vector2(1f, 1f));
            }
        }
    }

    public void StopEffect()
    {
        if (!isPlaying) return;

        isPlaying = false;
        for (var i = 0; i < renderList.Count; ++i)
        {
            ActorRender.RenderItem item = renderList[i];
            Material clonedMaterial = MaterialMgr.Instance.GetClonedMaterial(item.renderer);
            if (null != clonedMaterial)
            {
                OptimizeShaderKeywordAsset.DisableKeyword(clonedMaterial, "Dissolve");
            }
        }
    }

    public void UpdateEffect()
    {
        if (!isPlaying) return;

        for (var i = 0; i < renderList.Count; ++i)
        {
            ActorRender.RenderItem item = renderList[i];
            Material clonedMaterial = MaterialMgr.Instance.GetClonedMaterial(item.renderer);
            if (null == item.renderer || null == clonedMaterial) continue;

            // The step grows with progress and does not depend on elapsed time: 0.01 up to 0.2,
            // 0.015 to 0.4, 0.02 to 0.6, 0.04 to 0.8, then 0.02. For example 0.79 becomes 0.83,
            // and 0.99 becomes 1.01, which is clamped to 1; once x reaches 1 the material is no
            // longer written.
            var val = clonedMaterial.GetVector("_PostEffectParam").x;
            if (val < 1.0f)
            {
                if (val <= 0.2f)
                {
                    val += 0.01f;
                }
                else if (val > 0.2f && val <= 0.4f)
                {
                    val += 0.015f;
                }
                else if (val > 0.4f && val <= 0.6f)
                {
                    val += 0.02f;
                }
                else if (val > 0.6f && val <= 0.8f)
                {
                    val += 0.04f;
                }
                else
                {
                    val += 0.02f;
                }

                val = Math.Min(val, 1.0f);
                clonedMaterial.SetVector("_PostEffectParam", new Vector4(val, 0f, 0f, 0f));
            }
        }
    }
}
