using System;
using UnityEngine;

namespace SrpEngine.Particle
{
    public enum ColorGradientType
    {
    }

    public enum MoveType
    {
        Curve,
        Velocity,
        Square,
    }

    /// <summary>
    /// The axis the square move leaves still.
    /// </summary>
    public enum SquareMoveDir
    {
        X,
        Y,
        Z,
    }

    public enum ParticleRotationType
    {
        Velocity,
        Curve,
    }

    public enum ParticleScaleType
    {
        Curve,
        Velocity,
    }

    /// <summary>
    /// Emitter shape drawn by GizmosUtil.
    /// </summary>
    public enum ShapType
    {
        Cone,
        Circle,
        Edge,
        HemiSphere,
        Sphere,
    }

    /// <summary>
    /// Serialized entries of ParticleSerializedDatas, one kind of value each.
    /// </summary>
    [Serializable]
    public class ParticleIntValue
    {
        public int value;
    }

    [Serializable]
    public class ParticleFloatValue
    {
        public float value;
    }

    [Serializable]
    public class ParticleVector4Value
    {
        public Vector4 value;
    }

    [Serializable]
    public class ParticleVector3IntValue
    {
        public Vector3Int value;
    }

    [Serializable]
    public class ParticleAnimCurveValue
    {
        public AnimationCurve value;
    }

    [Serializable]
    public class ParticleGradientValue
    {
        public Gradient value;
    }
}
