/*
 * Computes a per-particle rotation from normalized progress, either as per-axis powers of progress
 * times velocity or as three scaled AnimationCurves. When disabled, the rotation is zero.
 */
using System;
using UnityEngine;

namespace SrpEngine.Particle
{
    [Serializable]
    public class Rotation
    {
        public bool enable = false;
        public ParticleRotationType type = ParticleRotationType.Velocity;
        public Vector3 axesVelocityPow = Vector3.one;
        public Vector3 axesVelocity = new Vector3(0, 0, 0);
        public AnimationCurve curveX;
        public AnimationCurve curveY;
        public AnimationCurve curveZ;
        public Vector3 curveScale = new Vector3(1.0f, 1.0f, 1.0f);

        public Vector3 GetTrsRotation(float progress)
        {
            if (!enable)
            {
                return Vector3.zero;
            }

            if (type == ParticleRotationType.Velocity)
            {
                // In Velocity mode, progress 0.5 with power 1 and velocity 90 on an axis yields 45
                // on that axis.
                return new Vector3(Mathf.Pow(progress, axesVelocityPow.x) * axesVelocity.x, Mathf.Pow(progress, axesVelocityPow.y) * axesVelocity.y, Mathf.Pow(progress, axesVelocityPow.z) * axesVelocity.z);
            }
            else
            {
                // Any type other than Velocity uses the curves, scaled per axis by curveScale.
                return new Vector3(curveX.Evaluate(progress) * curveScale.x, curveY.Evaluate(progress) * curveScale.y, curveZ.Evaluate(progress) * curveScale.z);
            }
        }
    }
}
