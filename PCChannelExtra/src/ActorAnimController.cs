using System;
using UnityEngine;

/// <summary>
/// Drives one actor's Animator: culling mode for UI, main role or always-animate use, and
/// pre-activating a clip for one frame before calling back.
/// </summary>
public class ActorAnimController : MonoBehaviour
{
    private Animator animator;
    private bool isMainRole;
    private bool isInUI;
    private bool isAlwaysAnimate;

    private Action preActiveDone;
    private bool preActiveRenderingOff;

    private Animator GetAnimator()
    {
        if (null == animator)
            animator = GetComponentInChildren<Animator>();
        return animator;
    }

    public void Clear()
    {
        isMainRole = false;
        isInUI = false;
        isAlwaysAnimate = false;
        UpdateCullingMode();
        FinishPreActive();
    }

    public void SetIsMainRole(bool isMainRole)
    {
        this.isMainRole = isMainRole;
        UpdateCullingMode();
    }

    public void SetIsInUI(bool isInUI)
    {
        this.isInUI = isInUI;
        UpdateCullingMode();
    }

    public void SetAnimatorIsAlwaysAnimate(bool isAlwaysAnimate)
    {
        this.isAlwaysAnimate = isAlwaysAnimate;
        UpdateCullingMode();
    }

    private void UpdateCullingMode()
    {
        Animator anim = GetAnimator();
        if (null == anim)
            return;
        anim.cullingMode = isInUI || isMainRole || isAlwaysAnimate ? AnimatorCullingMode.AlwaysAnimate : AnimatorCullingMode.CullUpdateTransforms;
    }

    /// <summary>
    /// Plays the clip from its start; onDone runs on the next Update, with the renderers held off
    /// until then when isForceRenderingOff is set. Without an animator onDone runs at once.
    /// </summary>
    public void PreActiveClip(string clipName, bool isForceRenderingOff, Action onDone)
    {
        Animator anim = GetAnimator();
        if (null == anim)
        {
            onDone?.Invoke();
            return;
        }
        FinishPreActive();
        anim.Play(clipName, 0, 0f);
        preActiveDone = onDone ?? delegate { };
        preActiveRenderingOff = isForceRenderingOff;
        if (isForceRenderingOff)
            SetRenderingOff(true);
    }

    void Update()
    {
        FinishPreActive();
    }

    private void FinishPreActive()
    {
        if (null == preActiveDone)
            return;
        Action done = preActiveDone;
        preActiveDone = null;
        if (preActiveRenderingOff)
        {
            preActiveRenderingOff = false;
            SetRenderingOff(false);
        }
        done();
    }

    private void SetRenderingOff(bool off)
    {
        ActorRender actorRender = GetComponent<ActorRender>();
        if (null != actorRender)
            actorRender.TrySetForceRenderingOff(off, SrpEngine.WebGL.RendererVisibles.RenderingReason.IndividualMesh);
    }

    public float GetAnimationClipLength(AnimationClip clip)
    {
        return null != clip ? clip.length : 0f;
    }
}
