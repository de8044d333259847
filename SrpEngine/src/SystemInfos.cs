using UnityEngine;

namespace SrpEngine
{
    /// <summary>
    /// Global runtime flags: resources from bundles or from the editor, debug mode, mobile device.
    /// </summary>
    public static class SystemInfos
    {
        static bool isMobileDevice;
        static bool isInsideNetWork;

        // The editor reads assets in place; a player reads them from bundles.
        public static bool GetIsAssetBundle()
        {
            return !Application.isEditor;
        }

        public static bool GetIsDebugMode()
        {
            return Application.isEditor;
        }

        public static void SetIsMobileDevice(bool isMobile)
        {
            isMobileDevice = isMobile;
        }

        public static bool GetIsInsideNetWork()
        {
            return isInsideNetWork;
        }
    }
}
