/*
 * Computes a per-particle scale from normalized progress, using either power curves or
 * AnimationCurves, with scaleAxesOffset added per axis. When disabled it returns one, so the size
 * stays unchanged.
 */
using System;
using UnityEngine;

namespace SrpEngine.Particle
{
    [Serializable]
    public class Scale
    {
        public bool enable = false;
        public ParticleScaleType type = ParticleScaleType.Curve;
        public Vector3 scaleTarget = Vector3.one;
        public Vector4 scaleAxesPow = Vector3.one;
        public Vector3 scaleAxesOffset = Vector3.zero;
        public bool enableFollowCurveX = true;
        public AnimationCurve curveX;
        public AnimationCurve curveY;
        public AnimationCurve curveZ;
        public Vector3 curveScale = new Vector3(1.0f, 1.0f, 1.0f);

        public Vector3 GetTrsScale(float progress)
        {
            if (!enable)
            {
                return Vector3.one;
            }
            if (type == ParticleScaleType.Velocity)
            {
                // Computes progress^pow * target + offset per axis: progress 0.5, power 1, target
                // 2 and offset 0 give 1 on that axis.
                return new Vector3(Mathf.Pow(progress, scaleAxesPow.x) * scaleTarget.x + scaleAxesOffset.x, Mathf.Pow(progress, scaleAxesPow.y) * scaleTarget.y +scaleAxesOffset.y, Mathf.Pow(progress, scaleAxesPow.z) * scaleTarget.z + scaleAxesOffset.z);
            }
            else
            {
                // With enableFollowCurveX, only curveX is evaluated, and its result is used on all
                // three axes for uniform scaling.
                if (enableFollowCurveX)
                {
                    float scaleVal = curveX.Evaluate(progress) * curveScale.x + scaleAxesOffset.x;
                    return new Vector3(scaleVal, scaleVal, scaleVal);
                }
                return new Vector3(curveX.Evaluate(progress) * curveScale.x + scaleAxesOffset.x, curveY.Evaluate(progress) * curveScale.y + scaleAxesOffset.y, curveZ.Evaluate(progress) * curveScale.z + scaleAxesOffset.z);
            }
        }
    }
}
