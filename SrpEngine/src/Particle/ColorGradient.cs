/*
 * Serializable settings pairing an enable flag and type with a Gradient.
 */
using System;
using UnityEngine;

namespace SrpEngine.Particle
{
    [Serializable]
    public class ColorGradient
    {
        public bool enable = true;
        public ColorGradientType type;
        public Gradient gradient;
    }
}
