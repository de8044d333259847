/*
 * Copying ignores its text and GetTextClipboard returns an empty string, so no text round-trips.
 */
namespace Nirvana
{
	public static class ClipboardTool
	{
		public static void CopyTextToClipboard (string text)
		{
		}

		public static string GetTextClipboard ()
		{
			return string.Empty;
		}
	}
}
