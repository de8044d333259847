using System;
using UnityEngine;

/// <summary>
/// Shakes the camera it sits on by moving it around its place and back; driven through the
/// static instance. The parameterless Shake uses the instance's fields.
/// </summary>
public class CameraShake : MonoBehaviour
{
    public static CameraShake instance;

    // Shakes of the parameterless form, how far each goes, how many a second, and how fast
    // (per second) CancelShake fades a shake out.
    public int numberOfShakes = 2;
    public float distance = 0.1f;
    public float speed = 50f;
    public float decay = 5f;

    private bool shaking;
    private Vector3 amount;
    private Vector3 frequency;
    private float duration;
    private float easeTime;
    private bool isLocal;
    private float elapsed;
    private float fade = 1f;
    private float fadeSpeed;
    private Vector3 lastOffset;
    private Action onComplete;

    private void Awake()
    {
        instance = this;
    }

    private void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    public static void Shake()
    {
        Shake(null);
    }

    public static void Shake(Action callback)
    {
        if (instance == null)
            return;
        CameraShake s = instance;
        float time = s.speed > 0 ? s.numberOfShakes / s.speed : 0f;
        Shake(s.numberOfShakes, Vector3.up, Vector3.one, time, s.speed, s.distance, 0f, true, callback);
    }

    public static void Shake(int numberOfShakes, Vector3 shakeAmount, Vector3 shakeFrequency, float duration, float shakeSpeed, float initDistance, float shakeEaseTime, bool isLocal)
    {
        Shake(numberOfShakes, shakeAmount, shakeFrequency, duration, shakeSpeed, initDistance, shakeEaseTime, isLocal, null);
    }

    /// <summary>
    /// Moves the camera by shakeAmount * initDistance * sin(2π shakeFrequency shakeSpeed t) for
    /// duration seconds, easing out over the last shakeEaseTime, then puts it back and calls back.
    /// A shake count of 0 or less does nothing.
    /// </summary>
    public static void Shake(int numberOfShakes, Vector3 shakeAmount, Vector3 shakeFrequency, float duration, float shakeSpeed, float initDistance, float shakeEaseTime, bool isLocal, Action callback)
    {
        if (instance == null)
            return;
        CameraShake s = instance;
        s.Restore();
        if (numberOfShakes <= 0 || duration <= 0)
        {
            callback?.Invoke();
            return;
        }

        s.amount = shakeAmount * initDistance;
        s.frequency = shakeFrequency * shakeSpeed;
        s.duration = duration;
        s.easeTime = shakeEaseTime;
        s.isLocal = isLocal;
        s.elapsed = 0f;
        s.fade = 1f;
        s.fadeSpeed = 0f;
        s.onComplete = callback;
        s.shaking = true;
    }

    public static void CancelShake()
    {
        if (instance != null)
            CancelShake(instance.decay);
    }

    /// <summary>
    /// Fades the shake out at dec per second instead of stopping it at once.
    /// </summary>
    public static void CancelShake(float dec)
    {
        if (instance == null || !instance.shaking)
            return;
        if (dec <= 0)
            instance.Finish();
        else
            instance.fadeSpeed = dec;
    }

    // Takes the offset off before a rig places the camera, so LateUpdate lays the whole offset
    // over that placement.
    private void Update()
    {
        if (shaking)
            Apply(Vector3.zero);
    }

    private void LateUpdate()
    {
        if (!shaking)
            return;

        elapsed += Time.deltaTime;
        fade -= fadeSpeed * Time.deltaTime;
        if (elapsed >= duration || fade <= 0)
        {
            Finish();
            return;
        }

        float ease = 1f;
        if (easeTime > 0)
            ease = Mathf.Clamp01((duration - elapsed) / easeTime);
        float k = Mathf.PI * 2f * elapsed;
        Vector3 offset = new Vector3(
            amount.x * Mathf.Sin(k * frequency.x),
            amount.y * Mathf.Sin(k * frequency.y),
            amount.z * Mathf.Sin(k * frequency.z)) * ease * fade;
        Apply(offset);
    }

    /// <summary>
    /// Moves by the change of offset only, so a rig moving the camera meanwhile is kept.
    /// </summary>
    private void Apply(Vector3 offset)
    {
        if (isLocal)
            transform.localPosition += offset - lastOffset;
        else
            transform.position += offset - lastOffset;
        lastOffset = offset;
    }

    private void Restore()
    {
        if (shaking)
            Apply(Vector3.zero);
        shaking = false;
    }

    private void Finish()
    {
        Restore();
        Action callback = onComplete;
        onComplete = null;
        callback?.Invoke();
    }
}
