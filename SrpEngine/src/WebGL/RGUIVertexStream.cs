/*
 * Collects UI mesh data in parallel lists and uploads it to a Unity Mesh. The lists hold one entry
 * per vertex in positions, colors, uv0s and optionally uv1s, plus a flat triangle index list.
 * Callers clear the stream with BeginWrite, append through the Write helpers or edit the lists
 * directly as mesh modifiers do, and finish with Flush.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SrpEngine.WebGL
{
    public struct RGUVertex
    {
        static readonly Color32 s_DefaultColor = new Color32(0xFF, 0xFF, 0xFF, 0xFF);
        static readonly Vector4 s_DefaultTangent = new Vector4(1f, 0f, 0f, -1f);

        /// <summary>
        ///   <para>Vertex position.</para>
        /// </summary>
        public Vector3 position;
        /// <summary>
        ///   <para>Vertex color.</para>
        /// </summary>
        public Color32 color;
        /// <summary>
        ///   <para>Vertex uv0.</para>
        /// </summary>
        public Vector4 uv0;
        /// <summary>
        ///   <para>Vertex uv1.</para>
        /// </summary>
        public Vector4 uv1;
    }

    public class RGUIVertexStream
    {
        public List<Vector3> positions = new List<Vector3>();
        public List<Color32> colors = new List<Color32>();
        public List<Vector4> uv0s = new List<Vector4>();
        public List<Vector4> uv1s = new List<Vector4>();
        public List<int> indices = new List<int>();

        public void BeginWrite()
        {
            positions.Clear();
            colors.Clear();
            uv0s.Clear();
            uv1s.Clear();
            indices.Clear();
        }

        public void Flush(Mesh mesh)
        {
            mesh.SetVertices(positions);
            mesh.SetColors(colors);
            mesh.SetUVs(0, uv0s);
            // uv1 is uploaded only when it has exactly one entry per vertex. The write helpers
            // never add uv1, so streams built only with them skip channel 1.
            if (uv1s.Count == positions.Count)
                mesh.SetUVs(1, uv1s);
            mesh.SetTriangles(indices, 0);
            mesh.RecalculateBounds();
        }

        public void WriteVertPosColorUV0(Vector3 position, Color32 color, Vector4 uv0)
        {
            positions.Add(position);
            colors.Add(color);
            uv0s.Add(uv0);
        }

        public void WriteTriangleIndices(int idx0, int idx1, int idx2)
        {
            indices.Add(idx0);
            indices.Add(idx1);
            indices.Add(idx2);
        }

        /// <summary>
        /// Writes the corners in the order min/min, min/max, max/max, max/min, then two triangles
        /// (0,1,2) and (2,3,0) relative to the vertex count before the call. Example: with 4
        /// vertices already written, the new quad uses vertices 4–7 and indices 4,5,6,6,7,4.
        /// </summary>
        public void WriteQuad(Vector2 posMin, Vector2 posMax, Color32 color, Vector2 uvMin, Vector2 uvMax)
        {
            int vertBegin = positions.Count;

            WriteVertPosColorUV0(new Vector3(posMin.x, posMin.y, 0), color, uvMin);
            WriteVertPosColorUV0(new Vector3(posMin.x, posMax.y, 0), color, new Vector2(uvMin.x, uvMax.y));
            WriteVertPosColorUV0(new Vector3(posMax.x, posMax.y, 0), color, uvMax);
            WriteVertPosColorUV0(new Vector3(posMax.x, posMin.y, 0), color, new Vector2(uvMax.x, uvMin.y));

            WriteTriangleIndices(vertBegin, vertBegin + 1, vertBegin + 2);
            WriteTriangleIndices(vertBegin + 2, vertBegin + 3, vertBegin);
        }

        /// <summary>
        /// Uses the same corner and triangle layout as WriteQuad for four prebuilt vertices, taking
        /// only position, color and uv0 from each.
        /// </summary>
        public void WriteUIVertexQuadPosColorUV0(UIVertex[] verts)
        {
            int vertBegin = positions.Count;
            for (int i = 0; i < 4; ++i)
            {
                WriteVertPosColorUV0(verts[i].position, verts[i].color, verts[i].uv0);
            }

            WriteTriangleIndices(vertBegin, vertBegin + 1, vertBegin + 2);
            WriteTriangleIndices(vertBegin + 2, vertBegin + 3, vertBegin);
        }
    }
}
