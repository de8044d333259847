/*
 * Both pickers call complete at once with two empty strings and ignore the sizes; a null complete
 * throws.
 */
using System;

namespace Nirvana
{
	public static class ImagePicker
	{
		public static void PickFromCamera (int pickSize, int scaleSize, Action<string,string> complete)
		{
			complete (string.Empty, string.Empty);
		}

		public static void PickFromPhoto (int pickSize, int scaleSize, Action<string,string> complete)
		{
			complete (string.Empty, string.Empty);
		}
	}
}
