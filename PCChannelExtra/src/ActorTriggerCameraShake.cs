/*
 * Holds serialized camera shake settings for an actor trigger: a duration, a per-axis intensity
 * and a damping curve, each exposed through a read-only property.
 */
using UnityEngine;

[System.Serializable]
public sealed class ActorTriggerCameraShake : ActorTriggerBase
{
    [SerializeField]
    [Tooltip("The camera shake duration.")]
    private float duration = 0.25f;

    /// <summary>
    /// By default only the y and z axes shake, by 0.25 each.
    /// </summary>
    [SerializeField]
    [Tooltip("The camera shake intensity.")]
    private Vector3 intensity = new Vector3(0f, 0.25f, 0.25f);

    /// <summary>
    /// The default curve falls linearly from 1 at time 0 to 0 at time 1.
    /// </summary>
    [SerializeField]
    [Tooltip("The damper for this shake.")]
    private AnimationCurve damper = AnimationCurve.Linear(0f, 1f, 1f, 0f);

    public float Duration
    {
        get
        {
            return this.duration;
        }
    }

    public Vector3 Intensity
    {
        get
        {
            return this.intensity;
        }
    }

    public AnimationCurve Damper
    {
        get
        {
            return this.damper;
        }
    }

    protected override void OnEventTriggered(Transform source, Transform target, AnimatorStateInfo stateInfo)
    {
        if (null != Camera.main)
        {
            var cameraMovement = Camera.main.isActiveAndEnabled;
        }
    }
}
