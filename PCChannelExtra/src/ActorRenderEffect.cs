/*
 * Defines the render effect types, the interface ActorRender uses to create, tick and stop them,
 * and the blink effect. Blink works on the renderList that ActorRender passes in. PlayEffect turns
 * a shader keyword, given by numeric id, on in each renderer's cloned material; UpdateEffect
 * counts phase timers down by frame time; StopEffect turns the keyword off. With fade-in and hold
 * at zero, only the 0.15 s fade-out runs, so at 60 frames per second a blink lasts about nine
 * frames.
 */
using UnityEngine;
using UnityEngine.Rendering;

#region PostProcessAffect

// 渲染类型
public enum ActoRenderEffectType
{
    DissolveEffect,
    FadeEffect,
    BlinkEffect,
};

// 自定义的后处理基类
public interface IActorRenderEffect
{
    /// <summary>
    /// ActorRender keeps at most one instance per type, matched through this method.
    /// </summary>
    ActoRenderEffectType GetEffectType();
    void StopEffect();
    void PlayEffect();
    void UpdateEffect();
};

#endregion

public class ActorRenderBlinkEffect : IActorRenderEffect
{
    private bool isPlaying;

    private System.Collections.Generic.List<ActorRender.RenderItem> renderList;
    /// <summary>
    /// Phase timers in seconds, -1 before the first play.
    /// </summary>
    private float blinkTime = -1;
    private float blinkHoldTime = -1;
    private float blinkOutTime = -1;
    private float blinkFadeInTotalTime = -1;
    private float blinkFadeOutTotalTime = -1;

    public ActorRenderBlinkEffect(System.Collections.Generic.List<ActorRender.RenderItem> renderList)
    {
        this.renderList = renderList;
    }

    public ActoRenderEffectType GetEffectType()
    {
        return ActoRenderEffectType.BlinkEffect;
    }

    public void PlayEffect()
    {
        // A blink already running is not restarted.
        if (isPlaying || null == renderList)
        {
            return;
        }

        blinkTime = 0;
        blinkHoldTime = 0;
        blinkOutTime = 0.15f;

        blinkFadeInTotalTime = blinkTime;
        blinkFadeOutTotalTime = blinkOutTime;
        isPlaying = true;
        for (int i = 0; i < renderList.Count; i++)
        {
            var item = renderList[i];
            Material mat = MaterialMgr.Instance.GetClonedMaterial(item.renderer);
            // Entries without a renderer or without a cloned material are left unchanged.
            if (null != item.renderer && null != mat)
            {
                OptimizeShaderKeywordAsset.EnableKeyword(mat, 16, true);
            }
        }
    }

    public void StopEffect()
    {
        if (!isPlaying)
        {
            return;
        }
        isPlaying = false;
        for (int i = 0; i < renderList.Count; i++)
        {
            var item = renderList[i];
            Material mat = MaterialMgr.Instance.GetClonedMaterial(item.renderer);
            if (null != item.renderer && null != mat)
            {
                OptimizeShaderKeywordAsset.DisableKeyword(mat, 16);
            }
        }
    }

    public void UpdateEffect()
    {
        if (!isPlaying)
        {
            return;
        }

        // Phases run in order: fade-in, hold, fade-out, each counting down by deltaTime. Fade-out
        // reaching zero or below stops the effect.
        if (blinkTime > 0.0f)
        {
            float progress = blinkTime / blinkFadeInTotalTime;

            blinkTime -= Time.deltaTime;
        }
        else if (blinkHoldTime > 0.0f)
        {
            blinkHoldTime -= Time.deltaTime;
        }
        else if (blinkOutTime > 0.0f)
        {
            float progress = blinkOutTime / blinkFadeOutTotalTime;

            blinkOutTime -= Time.deltaTime;
            if (blinkOutTime <= 0.0f)
            {
                StopEffect();
            }
        }
    }
}
