/*
 * Reads a text's string, font settings and color from pooled data, resolves its font when the
 * entity wakes and, on each mesh update, lets a shared TextGenerator lay the string out in the
 * node's rect. The generator's vertices come in groups of four, one group per glyph, and each
 * group goes into the vertex stream as a quad before other components modify it. Layout asks the
 * same generator for preferred sizes.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// Graphic that lays out its string with a TextGenerator and draws one quad per glyph.
    /// </summary>
    public class RGUIText : RGUIGraphic
    {
        private string text;
        private RGUIDatas.FontItem fontItem;
        private Font font;

        public override void ReadInPool(int index)
        {
            base.ReadInPool(index);
            var item = RGUITextDatas.GetItem(index);
            text = RGUIDatas.GetString(item.textStrId);
            // fontItem is the record from RGUIDatas.fontPool at the index given in the text's
            // data.
            fontItem = RGUIDatas.fontPool[item.fontDataIndex];
            color = RGUIDatas.GetColor(item.colorIndex);
            maskable = item.maskable == 1;
            maskStencilable = item.maskStencilable == 1;
            raycastTarget = item.raycastTarget == 1;
        }

        public override void OnEntityAwake()
        {
            base.OnEntityAwake();
            font = GetFont(fontItem.fontId);
        }

        public override void Release()
        {
            base.Release();
            font = null;
        }

        protected override void UpdateMesh()
        {
            base.UpdateMesh();
            stream.BeginWrite();
            var rect = node.rectTransform.rect;
            // The rect size is passed as the generation extents, so wrapping and overflow follow
            // the node's current size.
            generator.Populate(text, GetGenerationSettings(rect.size));
            // Glyph positions come relative to the pivot.
            var verts = generator.verts;
            // The condition i + 3 < Count stops before a trailing group of fewer than four
            // vertices; 8 vertices give two quads.
            for (int i = 0; i + 3 < verts.Count; i += 4)
            {
                // The vertices are copied into the four-element array that the stream writer
                // takes.
                for (int j = 0; j < 4; ++j)
                    quad[j] = verts[i + j];
                stream.WriteUIVertexQuadPosColorUV0(quad);
            }
            node.entity.GetComBlock().ModifyMesh(stream);
            stream.Flush(mesh);
        }

        // Preferred width is the unwrapped line; preferred height is the text wrapped to the rect width.
        public override void GetLayoutElementSize(int axis, out float minSize, out float preferredSize, out float flexibleSize)
        {
            minSize = 0.0f;
            flexibleSize = -1.0f;
            if (axis == 0)
                preferredSize = generator.GetPreferredWidth(text, GetGenerationSettings(Vector2.zero));
            else
                preferredSize = generator.GetPreferredHeight(text, GetGenerationSettings(new Vector2(node.rectTransform.rect.size.x, 0.0f)));
        }

        private TextGenerationSettings GetGenerationSettings(Vector2 extents)
        {
            // Every setting comes from the font record except font, color, extents and pivot; the
            // integer fields are cast straight to Unity's enums, and scaleFactor 1 keeps sizes in
            // unscaled canvas units.
            return new TextGenerationSettings
            {
                font = font,
                color = color,
                fontSize = fontItem.fontSize,
                fontStyle = (FontStyle)fontItem.fontStyle,
                lineSpacing = fontItem.lineSpacing,
                richText = fontItem.richText,
                textAnchor = (TextAnchor)fontItem.alignment,
                alignByGeometry = fontItem.alignByGeometry,
                resizeTextForBestFit = fontItem.bestFit,
                resizeTextMinSize = fontItem.minSize,
                resizeTextMaxSize = fontItem.maxSize,
                horizontalOverflow = (HorizontalWrapMode)fontItem.horizontalOverflow,
                verticalOverflow = (VerticalWrapMode)fontItem.verticalOverflow,
                generationExtents = extents,
                pivot = node.rectTransform.pivot,
                scaleFactor = 1.0f,
            };
        }

        /// <summary>
        /// The data names fonts by id only and ships no font table, so each id gets the OS font,
        /// created once.
        /// </summary>
        private static Font GetFont(int fontId)
        {
            if (!fonts.TryGetValue(fontId, out var f))
            {
                // Every id gets its own Arial font object at size 14; the size used for generation
                // is fontItem.fontSize.
                f = Font.CreateDynamicFontFromOSFont("Arial", 14);
                fonts.Add(fontId, f);
            }
            return f;
        }

        private static Dictionary<int, Font> fonts = new Dictionary<int, Font>();
        /// <summary>
        /// The generator, quad array and stream are static and shared by every RGUIText.
        /// </summary>
        private static TextGenerator generator = new TextGenerator();
        private static UIVertex[] quad = new UIVertex[4];
        private static RGUIVertexStream stream = new RGUIVertexStream();
    }
}
