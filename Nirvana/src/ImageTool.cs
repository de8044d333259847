/*
 * Photo permission is always reported as granted. The request and save calls pass true and an
 * empty message to a non-null callback at once, without reading filePath.
 */
using System;

namespace Nirvana
{
	public static class ImageTool
	{
		public static bool IsPhotoPurview ()
		{
			return true;
		}

		public static void RequestPhotoPurview (Action<bool, string> callBack)
		{
			if (callBack != null)
				callBack (true, "");
		}

		/// <summary>
		/// 保存图片到相册
		/// </summary>
		/// <param name="filePath">文件路径</param>
		/// <param name="callBack">回调</param>
		public static void AddToPhoto (string filePath, Action<bool, string> callBack)
		{
			if (callBack != null)
				callBack (true, "");
		}
	}
}
