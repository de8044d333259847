using System;
using UnityEngine;
using UnityEngine.Rendering;

namespace SrpEngine.Terrain
{
    /// <summary>
    /// Serializable heightmap stored as a flat row-major float array of heightmapResolution squared
    /// entries, with lazily built textures and a 2D copy derived from it.
    /// </summary>
    [Serializable]
    public class TerrainHeightmap
    {
        // The array of heights after ready to render.
        public float[] heights;

        // Heights Normal(these normals are stored at the same position and the height is consistent)
        // Used to help build Normalmap
        public Color[] normals;

        // Built Normalmap
        public Texture2D normalmap;

        private Texture2D heightmap;

        private RenderTexture heightmapRT;

        private RenderTexture normalmapRT;

        // To adapt the data structure in Terrain, [width, height] = [heightmapResolution, heightmapResolution]
        private float[,] unityTerrain_heights;

        // The terrain's height map dimension. must be 2^n + 1,such as: 33，65， 129，257，513，1025，2049.
        // @note The default maximum heightmap size is 1025. The value can be set larger through [Graphics > Terrain Heightmap Maximum Resolution Size]
        public int heightmapResolution = 1025;

        // Verify that the data is valid
        void TryValidData()
        {
            // A zero or negative resolution falls back to 1025 so the array size below is never
            // zero or negative.
            if (heightmapResolution <= 0)
            {
                heightmapResolution = 1025;
            }

            // A null array or one whose length does not match resolution squared is replaced by a
            // new zero-filled array, discarding the caller's data, and the cached 2D copy is
            // dropped with it.
            if (heights == null || heightmapResolution * heightmapResolution != heights.Length)
            {
                heights = new float[heightmapResolution * heightmapResolution];
                // The cached 2D copy was built from the old array and would no longer match.
                unityTerrain_heights = null;
            }
        }

        /// <summary>
        /// Replaces heights and also clears the normalmap reference; SetHeights keeps it.
        /// </summary>
        public void SetData(float[] heights, int resolution)
        {
            this.heights = heights;
            this.normalmap = null;
            this.heightmapResolution = resolution;
            this.unityTerrain_heights = null;
            // Validation runs after the assignment, so a mismatched array passed in is swapped for
            // zeros.
            this.TryValidData();
            // Cached textures were built from the previous heights and must be rebuilt on next
            // request.
            this.DestoryAllTextures();
        }

        public void SetHeights(float[] heights, int resolution)
        {
            this.heights = heights;
            this.heightmapResolution = resolution;
            this.unityTerrain_heights = null;
            this.TryValidData();
            this.DestoryAllTextures();
        }

        /// <summary>
        /// The height value at the specified normalized point on the terrain.
        /// </summary>
        /// <param name="x">Normalized x coordinate on the terrain (0.0..1.0).</param>
        /// <param name="y">Normalized z coordinate on the terrain (0.0..1.0).</param>
        /// <returns>
        /// The terrain height in units at the specified normalized coordinates.
        /// </returns>
        public float GetHeightInUV(float x, float y)
        {
            // Convert.ToInt32 rounds to nearest, so with resolution 1025 an x of 1.0 gives 1025,
            // which the clamp in GetHeightInPixels pulls back to 1024.
            int pixelX = System.Convert.ToInt32(x * this.heightmapResolution);
            int pixelY = System.Convert.ToInt32(y * this.heightmapResolution);

            return this.GetHeightInPixels(pixelX, pixelY);
        }

        public float GetHeightInPixels(int x, int y)
        {
            this.TryValidData();
            // Out-of-range coordinates are clamped to the edge sample rather than throwing.
            x = Mathf.Clamp(x, 0, heightmapResolution - 1);
            y = Mathf.Clamp(y, 0, heightmapResolution - 1);

            // Row-major lookup: with resolution 1025, (x=3, y=2) reads index 2*1025+3 = 2053.
            return this.heights[y * heightmapResolution + x];
        }

        /// <summary>
        /// Obtain the y-axis value of x and z according to the three points
        /// @note The calculation is the same as the plane equation
        /// </summary>
        public float SampleHeightByFormula(Vector3 v1, Vector3 v2, Vector3 v3, float x, float z)
        {
            float ax = v2.x - v1.x;
            float ay = v2.y - v1.y;
            float az = v2.z - v1.z;

            float bx = v3.x - v1.x;
            float by = v3.y - v1.y;
            float bz = v3.z - v1.z;

            // m, n, p are the cross product of the two edge vectors, i.e. the plane normal.
            float m = ay * bz - by * az;
            float n = bx * az - ax * bz;
            float p = ax * by - ay * bx;

            // D places the plane through v1.
            float D = -m * v1.x - n * v1.y - p * v1.z;

            //  Solve the plane equation: m * x + n * y + p * z + D = 0
            //  Get: y = -(m * x + p * z + D) / n
            float y = -(m * x + p * z + D) / n;

            // n is zero when the three points form a vertical plane or are collinear, and the
            // division then yields infinity or NaN.
            return y;
        }

        public void DestoryAllTextures()
        {
            // Destroy Texture2D heightmap
            if (null != this.heightmap)
            {
                CoreUtils.Destroy(this.heightmap);
                this.heightmap = null;
            }

            if (null != this.heightmapRT)
            {
                // These render textures are returned to the temporary pool rather than destroyed,
                // so they must have come from RenderTexture.GetTemporary.
                RenderTexture.ReleaseTemporary(this.heightmapRT);
                this.heightmapRT = null;
            }

            if (null != this.normalmapRT)
            {
                RenderTexture.ReleaseTemporary(this.normalmapRT);
                this.normalmapRT = null;
            }
        }

        /// <summary>
        /// Returns a cached [row, column] copy; the same instance is handed out until heights
        /// change.
        /// </summary>
        public float[,] GetHeightsForUnityTerrain()
        {
            this.TryValidData();

            if (null != this.unityTerrain_heights)
            {
                return this.unityTerrain_heights;
            }

            this.unityTerrain_heights = new float[heightmapResolution, heightmapResolution];
            for (int heightsIndex = 0; heightsIndex < heights.Length; heightsIndex++)
            {
                // The flat index splits into row (y) and column (x), so the result is indexed [y,
                // x].
                int yIndex = heightsIndex / heightmapResolution;
                int xIndex = heightsIndex % heightmapResolution;
                this.unityTerrain_heights[yIndex, xIndex] = this.heights[heightsIndex];
            }
            return unityTerrain_heights;
        }

        /// <summary>
        /// Get the Height data in the array
        /// </summary>
        public float[] GetHeights()
        {
            this.TryValidData();

            return this.heights;
        }


        /// <summary>
        /// Get the Texture2D image of the heightmap
        /// </summary>
        public Texture2D GetHeightmap()
        {
            this.TryValidData();

            if (null == this.heightmap)
            {
                // The last argument makes the texture linear, so float heights are not
                // colour-converted.
                this.heightmap = new Texture2D(heightmapResolution, heightmapResolution, TextureFormat.RFloat, 1, true);

                // The flat array length must equal resolution squared to fill the RFloat mip 0,
                // which TryValidData above keeps.
                this.heightmap.SetPixelData(this.heights, 0);
                this.heightmap.Apply();
            }

            return this.heightmap;
        }
    }
}
