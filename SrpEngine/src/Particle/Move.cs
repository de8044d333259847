/*
 * Computes a per-particle position offset from normalized progress in one of three modes: per-axis
 * powers of progress, a square path, or three AnimationCurves scaled per axis. When disabled, the
 * offset is zero.
 */
using System;
using UnityEngine;

namespace SrpEngine.Particle
{
    [Serializable]
    public class Move
    {
        public bool enable = false;
        public MoveType type = MoveType.Curve;
        public Vector3 moveAxesPow = Vector3.one;
        public Vector3 moveDistance = new Vector3(0, 0, 0);
        public AnimationCurve curveX;
        public AnimationCurve curveY;
        public AnimationCurve curveZ;
        public Vector3 curveDisScale = new Vector3(0, 0, 0);
        public Vector2 moveSquareDistance = Vector2.zero;
        public SquareMoveDir squareMoveDir = SquareMoveDir.X;

        public Vector3 GetTrsMove(float progress)
        {
            if (!enable)
            {
                return Vector3.zero;
            }
            if (type == MoveType.Velocity)
            {
                // Velocity mode raises progress to a per-axis power and scales it by distance:
                // progress 0.5, power 2 and distance 4 give 1.
                return new Vector3(Mathf.Pow(progress, moveAxesPow.x) * moveDistance.x, Mathf.Pow(progress, moveAxesPow.y) * moveDistance.y, Mathf.Pow(progress, moveAxesPow.z) * moveDistance.z);
            }
            else if(type == MoveType.Square)
            {
                // moveSquareDistance.x is the side length and .y the number of laps per unit of
                // progress. Only the fractional part of the lap is kept, and it is split into four
                // quarter edges around a square centred on the origin.
                float halfDis = moveSquareDistance.x / 2.0f;
                float halfProgress = progress * moveSquareDistance.y;
                int cycles = (int)halfProgress;
                halfProgress -= cycles;
                float height; 
                float right = 0;
                if (halfProgress <= 0.25f)
                {
                    // On the first edge, height climbs from -half to +half at right = +half. With
                    // side 2, a lap fraction of 0.125 gives height 0 and right 1.
                    height = ( moveSquareDistance.x*halfProgress/0.25f) - halfDis;
                    right = halfDis;
                }
                else if (halfProgress <= 0.5f)
                {
                    halfProgress = 1 - ((halfProgress - 0.25f)/0.25f);
                    height = halfDis;
                    right = moveSquareDistance.x * halfProgress - halfDis;
                }
                else if (halfProgress <= 0.75f)
                {
                    halfProgress = 1 - ((halfProgress - 0.5f) / 0.25f);
                    height = (moveSquareDistance.x * halfProgress) -halfDis;
                    right = -halfDis;
                }
                else 
                {
                    halfProgress = ((halfProgress - 0.75f) / 0.25f);
                    height = -halfDis;
                    right = (moveSquareDistance.x * halfProgress) - halfDis;
                }

                // Places the two square coordinates into the plane chosen by squareMoveDir; any
                // other value falls through to the curve result below.
                switch (squareMoveDir)
                {
                    case SquareMoveDir.Z:
                        return new Vector3(height, right,0);
                    case SquareMoveDir.Y:
                        return new Vector3(right, 0,height);
                    case SquareMoveDir.X:
                        return new Vector3(0, height, right);
                }
            }
            
            // Curve mode evaluates each axis curve at progress and multiplies the result by
            // curveDisScale.
            return new Vector3(curveX.Evaluate(progress) * curveDisScale.x, curveY.Evaluate(progress) * curveDisScale.y, curveZ.Evaluate(progress) * curveDisScale.z);
        }
    }
}
