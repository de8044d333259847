using System;
using System.Globalization;
using System.Text;

/// <summary>
/// String helpers for Lua.
/// </summary>
public static class StringUtil
{
    /// <summary>
    /// Counts characters as shown, so a surrogate pair or a combined sequence counts once.
    /// </summary>
    public static int GetCharacterCount(string str)
    {
        return new StringInfo(str).LengthInTextElements;
    }

    /// <summary>
    /// Decodes base64 into UTF-8 text.
    /// </summary>
    public static string FromBase64String(string str)
    {
        return Encoding.UTF8.GetString(Convert.FromBase64String(str));
    }
}
