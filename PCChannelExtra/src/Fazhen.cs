/*
 * Resizes and rotates an object and replays its animation so that one pass lasts a given total
 * time, starting partway in. With an Animator, Awake records the base layer's current state speed
 * and length, and Play scales the Animator speed from them and jumps to the matching normalized
 * time. Without an Animator, Play rescales every legacy Animation state in the children and plays
 * them from the start. That path bases speeds on initSpeed, which SetInitSpeed sets or which is
 * otherwise taken from the first state played.
 */
using UnityEngine;

public sealed class Fazhen : MonoBehaviour
{
    [SerializeField]
    private Vector2 originalSize;

    [SerializeField]
    private Animator animator;

    private float originalTime = 0;
    private float originalSpeed = 1;

    /// <summary>
    /// A negative value means no base speed is known yet for the legacy Animation path.
    /// </summary>
    private float initSpeed = -1f;

    void Awake()
    {
        if (null == animator)
            return;

        AnimatorStateInfo animatorState = animator.GetCurrentAnimatorStateInfo(0);
        originalSpeed = animatorState.speed;
        originalTime = animatorState.length;
    }

    void OnEnable() { }

    public void SetSize(Vector2 size)
    {
        // A zero target size is ignored, which keeps the divisions below from producing zero or
        // invalid scales.
        if (size.Equals(Vector2.zero) || originalSize.Equals(Vector3.zero))
            return;

        Vector3 scale = transform.localScale;
        scale.x = size.x / originalSize.x;
        scale.y = size.y / originalSize.y;
		// Z follows the Y scale. For example, original size (2, 4) and target (4, 2) give a scale
		// of (2, 0.5, 0.5).
		scale.z = scale.y;
        transform.localScale = scale;
    }

    public void SetRotateY(float angle)
    {
        Vector3 eulerAngles = transform.eulerAngles;
        eulerAngles.y = angle;
        transform.eulerAngles = eulerAngles;
    }

    public void SetInitSpeed(float speed) { this.initSpeed = speed; }

    public void Play(float elapse_time, float total_time)
    {
        // The Animator path needs a positive total time. With an Animator and a near-zero total
        // time, nothing plays.
        if (null == animator || total_time <= float.Epsilon)
        {
            if (null == animator
                && total_time != 0)
            {//avatar动画
                var animations = transform.GetComponentsInChildren<Animation>();
                if (null != animations
                    && animations.Length > 0)
                {
                    if (elapse_time <= float.Epsilon)
                        elapse_time = 0;

                    for (int ii = 0; ii < animations.Length; ++ii)
                    {
                        foreach (AnimationState animState in animations[ii])
                        {
                            if (initSpeed < 0)
                                initSpeed = animState.speed;

                            // For example, clip length 2, total_time 4 and initSpeed 1 give speed
                            // 0.5, so the clip spans 4 seconds.
                            animState.speed = animState.length / total_time * initSpeed;
                        }
                        animations[ii].Play();
                    }
                }
            }
            return;
        }

        // Near-zero or negative elapsed times start from the beginning.
        if (elapse_time <= float.Epsilon)
            elapse_time = 0;

        AnimatorStateInfo animatorState = animator.GetCurrentAnimatorStateInfo(0);

        // For example, a state length of 3, total_time 6 and original speed 1 give speed 0.5.
        animator.speed = originalTime / total_time * originalSpeed;
        // The normalized start is elapse_time / total_time. For example, 1.5 / 6 starts a quarter
        // of the way in.
        animator.Play(animatorState.fullPathHash, 0, elapse_time / total_time);
    }
}
