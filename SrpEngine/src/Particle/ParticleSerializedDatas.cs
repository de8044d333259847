/*
 * Holds a particle system's serialized values, grouped by type into lists of int, float, Vector4,
 * Vector3Int, animation curve and gradient entries, plus an int enableParticleFunc. Every list
 * starts empty rather than null.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SrpEngine.Particle
{
    public class ParticleSerializedDatas
    {
        public int enableParticleFunc;
        public List<ParticleIntValue> intValueList = new List<ParticleIntValue>();
        public List<ParticleFloatValue> floatValueList = new List<ParticleFloatValue>();
        public List<ParticleVector4Value> vector4ValueList = new List<ParticleVector4Value>();
        public List<ParticleVector3IntValue> vector3IntValueList = new List<ParticleVector3IntValue>();
        public List<ParticleAnimCurveValue> animCurveValueList = new List<ParticleAnimCurveValue>();
        public List<ParticleGradientValue> gradientValueList = new List<ParticleGradientValue>();
    }
}
