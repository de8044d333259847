using System;
using UnityEngine;

/// <summary>
/// Counts frames over SamplePeriod seconds and raises FPSEvent with the rate. Frames longer than
/// ThresholdDeltaTime (loading stalls) are left out.
/// </summary>
public class FPSSampler : MonoBehaviour
{
    public float SamplePeriod = 1f;
    public float ThresholdDeltaTime = 0.5f;

    public event Action<int> FPSEvent;

    private int frames;
    private float time;

    private void Update()
    {
        float dt = Time.unscaledDeltaTime;
        if (dt > ThresholdDeltaTime)
            return;

        frames++;
        time += dt;
        if (time >= SamplePeriod && time > 0)
        {
            int fps = Mathf.RoundToInt(frames / time);
            frames = 0;
            time = 0;
            FPSEvent?.Invoke(fps);
        }
    }
}
