/*
 * Fades an actor's renderers in or out by writing alpha into the first cloned material of each
 * renderer, counting a timer down by Time.deltaTime on each UpdateEffect call. PlayEffect(bool,
 * float, Action) chooses the direction; starting one direction cancels the other and fires its
 * pending callback at once. When a timer runs out, StopEffect restores the renderers' shared
 * materials and then the finished direction's callback runs. A value of -1 in the timer fields
 * marks a direction as idle.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.Rendering;
using SrpEngine;

/// <summary>
/// 渐变材质效果
/// </summary>
public class ActorRenderFadeEffect : IActorRenderEffect
{
    private bool isPlaying = false;

    /// <summary>
    /// Remaining and total seconds for each direction; UpdateEffect only acts on a timer above 0.
    /// </summary>
    private float fadeout = -1f;
    private float fadeoutTotal = -1f;
    private float fadein = -1f;
    private float fadeinTotal = -1f;

    private Action fadeoutCallback;
    private Action fadeinCallback;

    private List<ActorRender.RenderItem> renderList;

    public ActorRenderFadeEffect(List<ActorRender.RenderItem> renderList)
    {
        this.renderList = renderList;
    }

    public ActoRenderEffectType GetEffectType()
    {
        return ActoRenderEffectType.FadeEffect;
    }

    /// <summary>
    /// A fadeTime of zero or less leaves the timer non-positive, so UpdateEffect never runs that
    /// direction and the callback is not invoked here.
    /// </summary>
    public void PlayEffect(bool isFadeIn, float fadeTime, Action callback)
    {
        isPlaying = true;
        if (isFadeIn)
        {
            PlayFadeIn(fadeTime, callback);
        }
        else
        {
            PlayFadeout(fadeTime, callback);
        }
    }

    /// <summary>
    /// The parameterless interface version does nothing; fades start only through the overload
    /// above.
    /// </summary>
    void IActorRenderEffect.PlayEffect() { }

    public void StopEffect()
    {
        if (!isPlaying) return;

        fadeout = -1f;
        fadeoutTotal = -1f;
        fadein = -1f;
        fadeinTotal = -1f;

        fadeinCallback = null;
        fadeoutCallback = null;

        for (var i = 0; i < renderList.Count; ++i)
        {
            ActorRender.RenderItem item = renderList[i];
            MaterialMgr.Instance.ResumeSharedMaterials(item.renderer);
        }
    }

    public void UpdateEffect()
    {
        if (!isPlaying) return;

        if (fadeout > 0f)
        {
            UpdateFadeOutEffect();
        }
        else if (fadein > 0f)
        {
            UpdateFadeInEffect();
        }
    }

    private void UpdateFadeOutEffect()
    {
        // Alpha is taken before the timer is reduced, so the first update draws full opacity. With
        // fadeTime 2 and 0.5 s elapsed, alpha is 1.5 / 2 = 0.75.
        var alpha = fadeout / fadeoutTotal;
        SetAlpha(alpha);

        fadeout -= Time.deltaTime;
        if (fadeout < 0f)
        {
            fadeout = -1f;
            fadeoutTotal = -1f;
            // The callback is copied out before StopEffect, which clears both callback fields, and
            // it runs after the shared materials are restored.
            Action callback = fadeoutCallback;
            fadeoutCallback = null;
            StopEffect();
            try
            {
                if (null != callback)
                {
                    callback();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

    private void UpdateFadeInEffect()
    {
        var alpha = fadein / fadeinTotal;
        foreach (ActorRender.RenderItem item in renderList)
        {
            // Fade-in inverts the ratio, so with 1.5 of 2 seconds left alpha is 1 - 0.75 = 0.25.
            SetAlpha(1f - alpha);
        }

        fadein -= Time.deltaTime;
        if (fadein < 0f)
        {
            fadein = -1f;
            fadeinTotal = -1f;
            Action callback = fadeinCallback;
            fadeinCallback = null;
            StopEffect();
            try
            {
                if (null != callback)
                {
                    callback();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

    private void PlayFadeout(float time, Action callback)
    {
        fadeout = time;
        fadeoutTotal = time;
        fadeoutCallback = callback;

        if (fadein > 0f)
        {
            fadein = -1f;
            fadeinTotal = -1f;
            if (null != fadeinCallback)
            {
                fadeinCallback();
                fadeinCallback = null;
            }
        }
    }

    private void PlayFadeIn(float time, Action callback)
    {
        fadein = time;
        fadeinTotal = time;
        fadeinCallback = callback;

        if (fadeout > 0f)
        {
            fadeout = -1f;
            fadeoutTotal = -1f;

            // Forces full transparency so the fade-in starts from alpha 0 instead of wherever the
            // cancelled fade-out stopped.
            SetAlpha(0f);

            if (null != fadeoutCallback)
            {
                fadeoutCallback();
                fadeoutCallback = null;
            }
        }
    }

    private void SetAlpha(float alpha)
    {
        for (var i = 0; i < renderList.Count; ++i)
        {
            ActorRender.RenderItem item = renderList[i];
            Material[] materials = MaterialMgr.Instance.GetClonedMaterials(item.renderer);
            // Only the first cloned material of each renderer is faded; a renderer with no cloned
            // materials is skipped.
            Material clonedMaterial = materials.Length > 0 ? materials[0] : null;
            if (null == item.renderer || null == clonedMaterial) continue;
            // Switches the material to standard alpha blending with depth writes and back-face
            // culling, and replaces its whole keyword list with these two keywords.
            clonedMaterial.SetFloat("_SrcBlend", (float)BlendMode.SrcAlpha);
            clonedMaterial.SetFloat("_DstBlend", (float)BlendMode.OneMinusSrcAlpha);
            clonedMaterial.SetFloat("_ZWrite", 1f);
            clonedMaterial.SetFloat("_CullMode", (float)CullMode.Back);
            clonedMaterial.shaderKeywords = new string[] { "ENABLE_MAIN_TEX_USE_CHANNEL_RGB", "ENABLE_ALPHA_BLEND" };
            // Alpha goes to _MainColor when the shader has it, otherwise to _Color.
            if (clonedMaterial.HasProperty("_MainColor"))
            {
                Color c = clonedMaterial.GetColor("_MainColor");
                c.a = alpha;
                clonedMaterial.SetColor("_MainColor", c);
            }
            else
            {
                Color c = clonedMaterial.GetColor("_Color");
                c.a = alpha;
                clonedMaterial.SetColor("_Color", c);
            }
        }
    }
}
