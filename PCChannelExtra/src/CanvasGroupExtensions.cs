/*
 * Tweens a CanvasGroup's alpha from initial to to over duration with DOTween, skipping writes once
 * the group is destroyed.
 */
using DG.Tweening;
using UnityEngine;

public static class CanvasGroupExtensions
{
    public static Tweener DoAlpha(this CanvasGroup canvasGroup, float initial, float to, float duration)
    {
        return DOTween.To(() => initial, x => {
            if (null != canvasGroup)
            {
                canvasGroup.alpha = x;
            }
        }, to, duration);
    }
}
