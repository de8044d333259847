/*
 * Device queries, answered mostly with fixed values. The device ID and version come from Unity's
 * SystemInfo and Application, and Quit and OpenWebView go through Application. The brightness,
 * safe area, emulator, architecture and update calls return constants or do nothing.
 */
using UnityEngine;

namespace Nirvana
{
	public static class DeviceTool
	{
		public static string GetDeviceID ()
		{
			return SystemInfo.deviceUniqueIdentifier;
		}

		public static string GetVersion ()
		{
			return Application.version;
		}

		public static bool GetNetworkAccessibility ()
		{
			return true;
		}

		public static void Quit ()
		{
			Application.Quit ();
		}

		public static void SetScreenBrightness (float brightness)
		{
			// do nothing
		}

		public static float GetScreenBrightness ()
		{
			// Both brightness getters report full brightness, 1.0, whatever SetScreenBrightness
			// was given, because the setter stores nothing.
			return 1.0f;
		}

		public static float GetUserScreenBrightness ()
		{
			return 1.0f;
		}

		public static void GetScreenSafeArea (
			out Rect safe_area, out int resolution_width, out int resolution_height)
		{
            // The safe area is a zero-size Rect at the origin and both resolutions are 0;
            // GetScreenSafeAreaFix returns the same values.
            float x = 0.0f, y = 0.0f, width = 0.0f, height = 0.0f;
            resolution_width = 0;
			resolution_height = 0;
			safe_area = new Rect (x, y, width, height);
        }

		public static void GetScreenSafeAreaFix(out Rect safe_area, out int resolution_width, out int resolution_height)
		{
			float x = 0.0f, y = 0.0f, width = 0.0f, height = 0.0f;
			resolution_width = 0;
			resolution_height = 0;
			safe_area = new Rect(x, y, width, height);
		}

		public static float GetHomeSafeHeight(){
			return 0f;
		}

		public static string GetObbFilePath(){
			return string.Empty;
		}

		public static bool IsEmulator(){
			return false;
		}

		public static string IsEmulator2(string data){
			return string.Empty;
		}

		public static bool IsAndroid64()
		{
			return false;
		}

		public static void RestartApplication(){
		}

		public static bool UpdateApk(string data){
			return false;
		}

		public static void OpenWebView(string url, int type, string tileName)
		{
			// Hands the URL to the system handler; type and tileName are not read.
			Application.OpenURL(url);
		}
	}
}
