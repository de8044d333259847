/*
 * Picks a flipbook frame from normalized progress and returns its UV offset in xy and the tile
 * counts in zw. When disabled, it returns offset 0 with one tile.
 */
using System;
using UnityEngine;

namespace SrpEngine.Particle
{
    [Serializable]
    public class UVAnimation
    {
        public bool enable;
        public Vector2Int tiles = new Vector2Int(1, 1);
        public int count = 1;
        public float cycles = 1f;
        public AnimationCurve lifeCurve;

        public Vector4 GetSheet(float progress)
        {
            if (!enable)
            {
                return new Vector4(0, 0, 1, 1);
            }
            progress *= cycles;
            progress -= Mathf.Floor(progress);
            // With tiles 4x2, count 8 and a curve value of 0.5, index is 3 and column is 3, and
            // the row flips to 1, so the result is (0.75, 0.5, 4, 2).
            float index = Mathf.Floor(lifeCurve.Evaluate(progress) * (count - 1));
            float row = Mathf.Floor(index / tiles.x);
            float col = index - row * (tiles.x);
            row = tiles.y - row - 1;
            return new Vector4(col / tiles.x, row / tiles.y, tiles.x, tiles.y);
        }
    }
}
