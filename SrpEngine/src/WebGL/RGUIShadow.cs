/*
 * Adds a drop shadow or a four-way outline to a UI mesh by duplicating the geometry already held
 * in an RGUIVertexStream. ReadInPool loads the color, offset and flags from the shadow data pool,
 * and ModifyMesh then picks one of the two passes. Both passes grow the stream's parallel lists in
 * place. The offset, tinted copies end up in the lower vertex and index slots, and the untouched
 * original geometry is appended last, so it is drawn after the effect and on top of it. Colors and
 * uv1 are extended only when they already hold entries.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SrpEngine.WebGL
{
    public class RGUIShadow : RGUICom
    {
        bool isOutline;
        Color effectColor;
        Vector2 effectDistance;
        /// <summary>
        /// When set, the effect color's alpha is scaled by each source vertex's alpha.
        /// </summary>
        bool useGraphicAlpha;

        public override void ReadInPool(int index)
        {
            base.ReadInPool(index);

            var item = RGUIShadowDatas.GetItem(index);
            // The pool stores flags as numbers, and only the value 1 counts as true.
            isOutline = item.isOutline == 1 ? true : false;
            effectColor = RGUIDatas.GetColor(item.colorId);
            effectDistance = new Vector2(item.effectDistanceX, item.effectDistanceY);
            useGraphicAlpha = item.useGraphicAlpha == 1 ? true : false;
        }

        /// <summary>
        /// Reports the loaded settings for inspection; useGraphicAlpha is not included.
        /// </summary>
        public void GetInspectorInfo(out bool isOutline, out Color color, out Vector2 effectDistance)
        {
            isOutline = this.isOutline;
            color = effectColor;
            effectDistance = this.effectDistance;
        }

        public override void ModifyMesh(RGUIVertexStream stream)
        {
            if (isOutline)
            {
                ApplyOutline(stream);
            }
            else
            {
                ApplyShadow(stream);
            }
        }

        /// <summary>
        /// Doubles the stream. Each vertex i is first appended unchanged at slot vertCount+i, then
        /// slot i is overwritten with the shadow version, shifted by effectDistance and tinted.
        /// Example: a quad with 4 vertices and 6 indices becomes 8 vertices and 12 indices, with
        /// the shadow in slots 0–3 and the original in slots 4–7.
        /// </summary>
        void ApplyShadow(RGUIVertexStream stream)
        {
            // 扩展容量
            float dx = this.effectDistance.x;
            float dy = this.effectDistance.y;
            Color32 color = effectColor;
            List<Vector3> positions = stream.positions;
            List<Vector4> uv0s = stream.uv0s;
            List<Vector4> uv1s = stream.uv1s;
            List<Color32> colors = stream.colors;
            List<int> indices = stream.indices;
            int vertCount = positions.Count;
            int indexCount = indices.Count;
            bool hasColor = colors.Count > 0;
            bool hasUV1 = uv1s.Count > 0;

            // Reserving the final size up front keeps the Add calls in the loop from reallocating
            // the lists repeatedly.
            int toVertCount = vertCount * 2;
            if (positions.Capacity < toVertCount)
            {
                positions.Capacity = toVertCount;
            }

            if (uv0s.Capacity < toVertCount)
            {
                uv0s.Capacity = toVertCount;
            }

            if (uv1s.Capacity < toVertCount)
            {
                uv1s.Capacity = toVertCount;
            }

            if (hasColor && colors.Capacity < toVertCount)
            {
                colors.Capacity = toVertCount;
            }

            // first playback
            for (int i = 0; i < vertCount; ++i)
            {
                Vector3 position = positions[i];
                // The copy must be appended before slot i is changed, because the appended entry
                // becomes the original, unshifted vertex.
                positions.Add(position);
                position.x += dx;
                position.y += dy;
                positions[i] = position;

                Vector4 uv0 = uv0s[i];
                uv0s.Add(uv0);
                uv0s[i] = uv0;

                if (hasColor)
                {
                    Color32 srcColor = colors[i];
                    colors.Add(srcColor);
                    Color32 dstColor = color;
                    if (useGraphicAlpha)
                    {
                        // Integer math scales the alpha. With an effect alpha of 128, a source
                        // alpha of 255 keeps 128, and a source alpha of 128 gives 128*128/255 =
                        // 64.
                        dstColor.a = (byte)(dstColor.a * srcColor.a / 255);
                    }

                    colors[i] = dstColor;
                }

                if (hasUV1)
                {
                    var uv1 = uv1s[i];
                    uv1s.Add(uv1);
                    uv1s[i] = uv1;
                }
            }

            int toIndexCount = indexCount * 2;
            if (indices.Capacity < toIndexCount)
            {
                indices.Capacity = toIndexCount;
            }

            // second playback, change index only
            for (int i = 0; i < indexCount; ++i)
            {
                // Indices are duplicated the same way. The appended copy points at the moved
                // originals (vertCount+idx), while the first half keeps its values and now
                // addresses the shadow vertices, so the shadow triangles come first.
                int idx = indices[i];
                indices.Add(vertCount + idx);
                indices[i] = idx;
            }
        }

        /// <summary>
        /// Repeats the shadow duplication four times, and each pass reads the block that the
        /// previous pass appended. Pass k works on vertices k*vertCount to (k+1)*vertCount-1,
        /// appends them unchanged, then shifts the block in place by (dx,dy), (dx,-dy), (-dx,dy)
        /// and (-dx,-dy) for k = 0 to 3. A 4-vertex quad ends with 20 vertices: four tinted offset
        /// blocks, then the original in slots 16–19.
        /// </summary>
        void ApplyOutline(RGUIVertexStream stream)
        {
            // 扩展容量
            Color32 color = effectColor;
            List<Vector3> positions = stream.positions;
            List<Vector4> uv0s = stream.uv0s;
            List<Vector4> uv1s = stream.uv1s;
            List<Color32> colors = stream.colors;
            int vertCount = positions.Count;
            bool hasColor = colors.Count > 0;
            bool hasUV1 = uv1s.Count > 0;

            int toVertCount = vertCount * 4;
            if (positions.Capacity < toVertCount)
            {
                positions.Capacity = toVertCount;
            }

            if (uv0s.Capacity < toVertCount)
            {
                uv0s.Capacity = toVertCount;
            }

            if (uv1s.Capacity < toVertCount)
            {
                uv1s.Capacity = toVertCount;
            }

            if (hasColor && colors.Capacity < toVertCount)
            {
                colors.Capacity = toVertCount;
            }

            // first playback
            for (int k = 0; k < 4; ++k)
            {
                float dx = effectDistance.x, dy = effectDistance.y;
                if (k == 1)
                {
                    dy *= -1;
                }
                else if (k == 2)
                {
                    dx *= -1;
                }
                else if (k == 3)
                {
                    dx *= -1;
                    dy *= -1;
                }

                int index = k * vertCount;
                int lastIndex = index + vertCount;
                while (index < lastIndex)
                {
                    Vector3 position = positions[index];
                    positions.Add(position);
                    position.x += dx;
                    position.y += dy;
                    positions[index] = position;

                    Vector4 uv0 = uv0s[index];
                    uv0s.Add(uv0);
                    uv0s[index] = uv0;

                    if (hasColor)
                    {
                        // srcColor always comes from an unmodified copy, so every pass scales the
                        // alpha by the graphic's own vertex alpha.
                        Color32 srcColor = colors[index];
                        colors.Add(srcColor);
                        Color32 dstColor = color;
                        if (useGraphicAlpha)
                        {
                            dstColor.a = (byte)(dstColor.a * srcColor.a / 255);
                        }

                        colors[index] = dstColor;
                    }

                    if (hasUV1)
                    {
                        var uv1 = uv1s[index];
                        uv1s.Add(uv1);
                        uv1s[index] = uv1;
                    }

                    index++;
                }
            }

            // second playback, change index only
            var indices = stream.indices;
            int indexCount = indices.Count;
            int toIndexCount = indexCount * 4;
            if (indices.Capacity < toIndexCount)
            {
                indices.Capacity = toIndexCount;
            }

            // Mirrors the vertex passes. Block k of the indices is appended with vertCount added,
            // so after four passes block k addresses vertex block k, and the last block
            // (4*vertCount+idx) addresses the original geometry.
            for (int k = 0; k < 4; ++k)
            {
                int index = k * indexCount;
                int lastIndex = index + indexCount;
                while (index < lastIndex)
                {
                    int idx = indices[index];
                    indices.Add(vertCount + idx);
                    indices[index] = idx;
                    index++;
                }
            }
        }
    }
}
