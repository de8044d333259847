// Stands in for UnityEngine.Font and the text enums: a named font with no glyph data.
namespace UnityEngine
{
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }
    public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }
    public enum HorizontalWrapMode { Wrap = 0, Overflow = 1 }
    public enum VerticalWrapMode { Truncate = 0, Overflow = 1 }

    public class Font : Object
    {
        public static Font CreateDynamicFontFromOSFont(string fontname, int size) => new Font { name = fontname };

        // The characters put into the font texture so far.
        internal readonly System.Collections.Generic.HashSet<char> m_Requested = new System.Collections.Generic.HashSet<char>();
        public void RequestCharactersInTexture(string characters) => m_Requested.UnionWith(characters ?? "");
    }
}
