// Stands in for UnityEngine.TextGenerator and TextGenerationSettings: lays glyphs on a fixed grid (advance half the font size, line height font size times line spacing); no rasterising.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct TextGenerationSettings
    {
        public Font font;
        public Color color;
        public int fontSize;
        public float lineSpacing;
        public bool richText;
        public float scaleFactor;
        public FontStyle fontStyle;
        public TextAnchor textAnchor;
        public bool alignByGeometry;
        public bool resizeTextForBestFit;
        public int resizeTextMinSize;
        public int resizeTextMaxSize;
        public VerticalWrapMode verticalOverflow;
        public HorizontalWrapMode horizontalOverflow;
        public Vector2 generationExtents;
        public Vector2 pivot;
    }

    public sealed class TextGenerator
    {
        readonly List<UIVertex> m_Verts = new List<UIVertex>();

        public IList<UIVertex> verts => m_Verts;

        // Four vertices a visible glyph, placed relative to the pivot inside generationExtents.
        public bool Populate(string str, TextGenerationSettings settings)
        {
            // Font, fontStyle, richText, scaleFactor, resizeTextForBestFit and verticalOverflow
            // are never read, whereas Unity uses them: it hides rich-text tags, resizes for best
            // fit and can truncate overflowing lines.
            m_Verts.Clear();
            var lines = Lines(str, settings);
            float advance = Advance(settings), lineHeight = LineHeight(settings);
            var ext = settings.generationExtents;
            int col = (int)settings.textAnchor % 3, row = (int)settings.textAnchor / 3;
            float left = -settings.pivot.x * ext.x;
            float top = (1f - settings.pivot.y) * ext.y - (ext.y - lines.Count * lineHeight) * row * 0.5f;
            Color32 color = settings.color;
            for (int i = 0; i < lines.Count; i++)
            {
                var line = lines[i];
                float x = left + (ext.x - line.Length * advance) * col * 0.5f;
                float yMax = top - i * lineHeight, yMin = yMax - lineHeight;
                for (int c = 0; c < line.Length; c++, x += advance)
                {
                    if (char.IsWhiteSpace(line[c])) continue;
                    m_Verts.Add(new UIVertex { position = new Vector3(x, yMin), color = color, uv0 = new Vector4(0, 0) });
                    m_Verts.Add(new UIVertex { position = new Vector3(x, yMax), color = color, uv0 = new Vector4(0, 1) });
                    m_Verts.Add(new UIVertex { position = new Vector3(x + advance, yMax), color = color, uv0 = new Vector4(1, 1) });
                    m_Verts.Add(new UIVertex { position = new Vector3(x + advance, yMin), color = color, uv0 = new Vector4(1, 0) });
                }
            }
            return true;
        }

        public float GetPreferredWidth(string str, TextGenerationSettings settings)
        {
            settings.horizontalOverflow = HorizontalWrapMode.Overflow;
            int longest = 0;
            foreach (var line in Lines(str, settings)) longest = Mathf.Max(longest, line.Length);
            return longest * Advance(settings);
        }

        public float GetPreferredHeight(string str, TextGenerationSettings settings) => Lines(str, settings).Count * LineHeight(settings);

        static float Advance(TextGenerationSettings s) => s.fontSize * 0.5f;
        static float LineHeight(TextGenerationSettings s) => s.fontSize * (s.lineSpacing > 0 ? s.lineSpacing : 1f);

        // Splits at newlines and, when wrapping inside a known width, at the last glyph that fits.
        static List<string> Lines(string str, TextGenerationSettings s)
        {
            var lines = new List<string>();
            // Wrapping cuts at a fixed glyph count, even inside a word; Unity breaks at word
            // boundaries where it can.
            int perLine = s.horizontalOverflow == HorizontalWrapMode.Wrap && s.generationExtents.x > 0
                ? Mathf.Max(1, Mathf.FloorToInt(s.generationExtents.x / Advance(s))) : int.MaxValue;
            foreach (var raw in (str ?? "").Split('\n'))
            {
                var rest = raw;
                while (rest.Length > perLine) { lines.Add(rest.Substring(0, perLine)); rest = rest.Substring(perLine); }
                lines.Add(rest);
            }
            return lines;
        }
    }
}
