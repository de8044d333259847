/*
 * Works out which host the WebGL build runs in and answers platform, memory-tier, safe-area and
 * cache questions for it. Initialize fills the shared platform string, either from the JavaScript
 * bridge on web or from Unity on other non-mini-game hosts. It then sets the mobile flag and the
 * memory tier. Each Is* predicate pairs a WebGLChannelAgent channel check with a comparison of
 * platform against PlatformName, so their answers depend on platform being set first.
 */
using CRWASM;
using LuaInterface;

using SrpEngine;
using SrpEngine.WebGL;
using System.IO.Compression;
using System;
using System.Collections.Generic;



using UnityEngine;
using DG.Tweening;
using Nirvana;

public partial class WebGLDevice
{
    /// <summary>
    /// Set as the first step of Initialize and never cleared here.
    /// </summary>
    private static bool isInitialized = false;
    private static string landscape = "landscape";
    private static CRWASM.RTSystemInfo hwQuickSystemInfo;
    private static Action<string[]> AuthorizeEvent;

    public static void Initialize()
    {
        isInitialized = true;
        // Weixin skips this whole block, so Initialize leaves platform as it was; byte game and
        // Mgc likewise skip the Unity-based detection.
        if (!WebGLChannelAgent.IsWeixin())
        {
            if (WebGLChannelAgent.IsWeb())
            {
                // The bridge yields pcWeb, androidWeb or iosWeb, so IsWeb then holds.
                platform = WebGLJSUtility.GetPlatformName();
                Debug.LogErrorFormat("[WebGLDevice] Web Initialize, platform={0} ", platform);
                // Only desktop browsers keep running when the page loses focus.
                if (WebGLDevice.IsPCWeb())
                    Application.runInBackground = true;
                else
                    Application.runInBackground = false;
            }
            else if (!WebGLChannelAgent.IsByteGame() && !WebGLChannelAgent.IsMgc())
            {
                // Unity's RuntimePlatform name, e.g. WindowsPlayer or WindowsEditor, lines up with
                // PlatformName entries.
                platform = Application.platform.ToString();
                deviceModel = SystemInfo.deviceModel;
                deviceSystem = SystemInfo.operatingSystem;
                Debug.LogErrorFormat("[WebGLDevice] Initialize, platform={0}", platform);
            }
        }
        // Windows Weixin counts as mobile here, the Mgc predicates are not consulted, and the flag
        // is only ever set to true.
        if (Application.isMobilePlatform || WebGLDevice.IsMobileWeb() || WebGLDevice.IsIosWx() || WebGLDevice.IsAndroidWx() ||
            WebGLDevice.IsWindowsWx() || WebGLDevice.IsAndroidByteGame() || WebGLDevice.IsIosByteGame())
            SystemInfos.SetIsMobileDevice(true);
        // Must follow the platform assignment, since the tier is picked from the same predicates.
        CalcMemoryCapacity();
    }

    public static bool IsInitialized()
    {
        return isInitialized;
    }

    /// <summary>
    /// DXT compressed textures are reported usable only for Weixin on Windows.
    /// </summary>
    public static bool IsUseDXT()
    {
        if (IsWindowsWx())
            return true;

        return false;
    }

    /// <summary>
    /// Weixin, byte game and Mgc all use "android" and "ios", so the predicates tell them apart
    /// only through their channel check.
    /// </summary>
    public class PlatformName
    {
        public static string WxWindows = "windows";
        public static string WxDevTools = "WxDevTools";
        public static string WxIOS = "ios";
        public static string WxAndroid = "android";
        public static string Android = "android";
        public static string iOS = "iOS";
        public static string WindowsEditor = "WindowsEditor";
        public static string androidWeb = "androidWeb";
        public static string iosWeb = "iosWeb";
        public static string pcWeb = "pcWeb";
        public static string WindowsPlayer = "WindowsPlayer";
        public static string ByteGameAndroid = "android";
        public static string ByteGameIOS = "ios";
        public static string MgcAndroid = "android";
        public static string MgcIOS = "ios";
    }

    /// <summary>
    /// Needs the web channel and one of the three web names; an unset or native platform gives
    /// false.
    /// </summary>
    public static bool IsWeb()
    {
        if (WebGLChannelAgent.IsWeb() && (platform == PlatformName.iosWeb || platform == PlatformName.androidWeb ||
            platform == PlatformName.pcWeb))
            return true;

        return false;
    }

    public static bool IsMobileWeb()
    {
        if (WebGLChannelAgent.IsWeb() && (platform == PlatformName.iosWeb || platform == PlatformName.androidWeb))
            return true;

        return false;
    }

    public static bool IsIosWeb()
    {
        if (WebGLChannelAgent.IsWeb() && platform == PlatformName.iosWeb)
            return true;

        return false;
    }

    public static bool IsPCWeb()
    {
        if (WebGLChannelAgent.IsWeb() && platform == PlatformName.pcWeb)
            return true;

        return false;
    }

    public static bool IsAndroidWeb()
    {
        if (WebGLChannelAgent.IsWeb() && platform == PlatformName.androidWeb)
            return true;

        return false;
    }

    /// <summary>
    /// Initialize does not assign platform on Weixin, so the Weixin predicates rely on whatever
    /// value platform already holds.
    /// </summary>
    public static bool IsAndroidWx()
    {
        if (WebGLChannelAgent.IsWeixin() && platform == PlatformName.WxAndroid)
            return true;

        return false;
    }
    public static bool IsIosWx()
    {
        if (WebGLChannelAgent.IsWeixin() && platform == PlatformName.WxIOS)
            return true;

        return false;
    }

    public static bool IsWindowsWx()
    {
        if (WebGLChannelAgent.IsWeixin() && platform == PlatformName.WxWindows)
            return true;

        return false;
    }

    public static bool IsAndroidByteGame()
    {
        if (WebGLChannelAgent.IsByteGame() && platform == PlatformName.ByteGameAndroid)
            return true;

        return false;
    }
    public static bool IsIosByteGame()
    {
        if (WebGLChannelAgent.IsByteGame() && platform == PlatformName.ByteGameIOS)
            return true;

        return false;
    }
    public static bool IsAndroidMgc()
    {
        if (WebGLChannelAgent.IsMgc() && platform == PlatformName.MgcAndroid)
            return true;

        return false;
    }
    public static bool IsIosMgc()
    {
        if (WebGLChannelAgent.IsMgc() && platform == PlatformName.MgcIOS)
            return true;

        return false;
    }

    public static bool IsCloudTest()
    {
        return false;
    }

    /// <summary>
    /// First match wins: iOS hosts and the Weixin developer tools get Low; Android Weixin, the app
    /// channel and Android web get Medium; everything else, including PC web and Android byte game
    /// or Mgc, gets High. So platform "android" yields Medium on Weixin but High on byte game.
    /// </summary>
    public static void CalcMemoryCapacity()
    {
        if (IsIosWx() || platform == PlatformName.WxDevTools || WebGLDevice.IsIosWeb() || IsIosByteGame() || IsIosMgc())
            WebGLMemory.memoryCapacity = WebGLMemory.MemoryCapacity.Low;
        else if (IsAndroidWx() || WebGLChannelAgent.IsApp() || WebGLDevice.IsAndroidWeb())
            WebGLMemory.memoryCapacity = WebGLMemory.MemoryCapacity.Medium;
        else
            WebGLMemory.memoryCapacity = WebGLMemory.MemoryCapacity.High;

        // Runs after the tiering and overrides it: an editor session on the inside network
        // reporting pcWeb is always Low.
        if (SystemInfos.GetIsInsideNetWork() && Application.isEditor && platform == PlatformName.pcWeb)
            WebGLMemory.memoryCapacity = WebGLMemory.MemoryCapacity.Low;
    }

    /// <summary>
    /// Reflects the tier only after CalcMemoryCapacity has run.
    /// </summary>
    public static bool IsLowMem()
    {
        if (WebGLMemory.memoryCapacity == WebGLMemory.MemoryCapacity.Low)
            return true;

        return false;
    }

    static void SetKeepScrennOn()
    {

    }

    public static WeChatWASM.DeviceInfo GetWxDeviceInfo()
    {
        return null;
    }

    /// <summary>
    /// Outside Weixin the callback runs synchronously with 0; on Weixin the double level is
    /// truncated, so 87.9 arrives as 87.
    /// </summary>
    [NoToLua]
    public static void GetSystemBatteryAsync(Action<int> callback)
    {
        if (!WebGLChannelAgent.IsWeixin())
        {
            callback(0);
            return;
        }

        GetWxSystemBatteryAsync((battery) =>
        {
            callback((int)battery);
        }
        );
    }

    public static double GetWxSystemBattery()
    {
        return 0d;
    }

    static Action<double> GetBatteryCallback;
    public static void GetWxSystemBatteryAsync(Action<double> callback)
    {
    }
    public static string GetWxSystem()
    {
        return string.Empty;
    }

    public static string GetWxPlatform()
    {
        return string.Empty;
    }

    public static string GetWxSDKVersion()
    {
        return string.Empty;
    }

    public static string GetWxAppId()
    {
        return string.Empty;
    }

    public static void WX_SetClipboardData(string copyStr, LuaFunction fun)
    {
    }

    /// <summary>
    /// The first matching channel returns; Weixin and byte game both report a zero rectangle and
    /// zero resolution.
    /// </summary>
    public static void GetScreenSafeArea(out Rect rect, out int resolution_width, out int resolution_height)
    {
        if (WebGLChannelAgent.IsWeixin())
        {
            resolution_width = 0;
            resolution_height = 0;
            rect = new Rect(0, 0, 0, 0);
            return;
        }

        if (WebGLChannelAgent.IsByteGame())
        {
            resolution_width = 0;
            resolution_height = 0;
            rect = new Rect(0, 0, 0, 0);
            return;
        }

        if (WebGLChannelAgent.IsHwQuick())
        {
            var info = GetHwQuickSystemInfo();
            var safe = info.safeArea;
            if (safe == null)
            {
                // Screen height becomes the resolution width and vice versa, less a fixed 60-unit
                // left margin: screenWidth 1080 and screenHeight 2340 give 2340 by 1080 and rect
                // (60, 0, 2280, 1080).
                resolution_width = info.screenHeight;
                resolution_height = info.screenWidth;
                float width = resolution_width - 60;
                rect = new Rect(60, 0, width, resolution_height);
            }
            else {
                // The top inset becomes the left offset, padded by 5 only when positive; bottom
                // and right supply the resolution and safe.width the height. Top 44 and bottom
                // 2340 give x 49 and width 2291.
                float x = safe.top;
                if (x > 0) {
                    x += 5;
                }

                resolution_width = safe.bottom;
                resolution_height = safe.right;
                float height = safe.width;
                float width = resolution_width - x;

                rect = new Rect(x, 0, width, height);
            }
            return;
        }

        if (IsMobileWeb())
        {
            // Trims 80 units from each side: a 1920-wide screen gives rect (80, 0, 1760,
            // Screen.height).
            resolution_width = Screen.width;
            resolution_height = Screen.height;
            float left = 80;
            float right = 80;
            float width = resolution_width - left - right;
            rect = new Rect(left, 0, width, resolution_height);
            return;
        }

        // PC web, native players and other hosts use DeviceTool's calculation.
        DeviceTool.GetScreenSafeAreaFix(out rect, out resolution_width, out resolution_height);
    }

    public static int GetBenchmarkLevel()
    {
        return 0;
    }

    public static string GetQueryOptionsStrSync()
    {
        string query = "";
        Debug.LogErrorFormat("LaunchOptionsGame GetLaunchOptionsSync: {0}", query);

        return query;
    }

    /// <summary>
    /// Holds only the latest function passed to SetLuaFocusFunction; null clears it.
    /// </summary>
    static LuaFunction luaFocus;

    public static void SetLuaFocusFunction(LuaFunction fun)
    {
        luaFocus = fun;
    }

    /// <summary>
    /// filePath is only used outside Weixin, where the cache is keyed by the bare fileName, yet the
    /// log line reports filePath in both cases.
    /// </summary>
    public static void SaveFile(string fileName, string content)
    {
        string filePath = string.Format("{0}/{1}", WebGLChannelAgent.GetUserDataPath(), fileName);
        if (WebGLChannelAgent.IsWeixin())
        {
            WriteTextInWxCache(fileName, content);
        }
        else
        {
            FilesUtility.WriteAllText(filePath, content);
        }
        Debug.LogErrorFormat("[WebGLChannelAgent] 保存文件成功 {0}", filePath);
    }

    public static void DelFile(string fileName)
    {
    }

    /// <summary>
    /// The key joins name and hash with an underscore: "ui_main" and "9f3c" look up "ui_main_9f3c".
    /// </summary>
    public static bool IsExistABInWxCache(string abName, string md5)
    {
        return IsExistFileInWxCache(string.Format("{0}_{1}", abName, md5));
    }

    public static bool IsExistFileInWxCache(string path)
    {
        return false;
    }

    [NoToLua]
    public static int GetWxFileSize(string path)
    {
        return 0;
    }

    public static AssetBundle TryLoadABInWxCache(string abName, string md5, string extension, bool isLua, int size)
    {
        return null;
    }

    public static void WriteTextInWxCache(string textName, string content)
    {
    }

    public static void WriteDecompressLzmaBytesInWxCache(string abName, string md5, WebGLSharedBuffers.SharedBuffer buffer)
    {
        if (WebGLChannelAgent.IsWeixin())
            return;
    }

    /// <summary>
    /// Outside Weixin nothing is read and 0 is returned. Otherwise every "_brotli_" marker is
    /// rewritten, e.g. "ui_brotli_9f3c" to "ui_brotli_decompress_9f3c", and TryLoadBytesInWxCache's
    /// result for that path is returned.
    /// </summary>
    public static int TryLoadLzmaDecompressInWxCache(string path, WebGLSharedBuffers.SharedBuffer buffer)
    {
        if (!WebGLChannelAgent.IsWeixin())
            return 0;
        string decompressFilePath = path.Replace("_brotli_", "_brotli_decompress_");
        return TryLoadBytesInWxCache(decompressFilePath, buffer);
    }

    [NoToLua]
    public static bool IsExistLzmaDecompressInWxCache(string path, out int fileSize)
    {
        // Set before the early return so the out parameter is assigned on every path; it stays 0
        // when the file is missing.
        fileSize = 0;
        if (!WebGLChannelAgent.IsWeixin())
            return false;
        // Same rewrite as TryLoadLzmaDecompressInWxCache, so the check and the load address one
        // file.
        string decompressFilePath = path.Replace("_brotli_", "_brotli_decompress_");
        bool isExist = IsExistFileInWxCache(decompressFilePath);
        if (isExist)
            fileSize = GetWxFileSize(decompressFilePath);
        return isExist;
    }

    public static int TryLoadBytesInWxCache(string path, WebGLSharedBuffers.SharedBuffer buffer)
    {
        return 0;
    }


    public static int GetWxSysScreenWidth()
    {
        return 0;
    }

    public static int GetWxSysScreenHeight()
    {
        return 0;
    }

    public static void CreateAuthorizeButton(int x, int y, int width, int height, Action<string[]> callback)
    {
        if (!WebGLChannelAgent.IsWeixin())
            return;
    }

    public static void DestoryAuthorizeButton()
    {
        if (!WebGLChannelAgent.IsWeixin())
            return;

    }

    public static void ShowAuthorizeButton()
    {
        if (!WebGLChannelAgent.IsWeixin())
            return;
    }

    public static void HideAuthorizeButton()
    {
        if (!WebGLChannelAgent.IsWeixin())
            return;
    }

    public static bool HasAuthorizeButton()
    {
        if (!WebGLChannelAgent.IsWeixin())
            return false;

        return false;
    }

    public static void OpenWXPrivacyContract()
    {
        if (!WebGLChannelAgent.IsWeixin())
            return;
    }

    public static void TryGetWXAuthorizeState(LuaFunction fun)
    {
    }

    public static void ByteGameCheckScene(LuaFunction fun)
    {
    }


    public static void ByteGameNavigateToScene(LuaFunction fun)
    {
    }


    public static bool ByteGameIsFromSidebar()
    {
        return false;
    }

    public static void ByteGameRegisterShowWithDict()
    {
    }

    public static void ByteGameUnregisterShowWithDict()
    {
    }

    /// <summary>
    /// The dictionary is ignored; FromByteGameShowWithDict subscribers get no arguments, and with
    /// none attached the call does nothing.
    /// </summary>
    private static void ByteGameShowWithDict(Dictionary<string, object> param)
    {
        FromByteGameShowWithDict?.Invoke();
    }

    public static void ByteGameOpenCustomerServicePage()
    {
    }

    public static string ByteGameGetLaunchOptionsSync()
    {
        return null;
    }

    public static void ByteGameCreateShortcut(LuaFunction fun)
    {
    }

    public static void ByteGameIsShortcutExist(LuaFunction fun)
    {
    }

    [NoToLua]
    public static void SetDataCDN(string url)
    {
        if (!WebGLChannelAgent.IsWeixin())
            return;
    }

    public static CRWASM.RTSystemInfo GetHwQuickSystemInfo()
    {
        return null;
    }

    /// <summary>
    /// Filled only on Initialize's native-player branch; empty on web and mini-game channels.
    /// </summary>
    static string deviceModel = string.Empty;
    public static string GetDeviceModel()
    {
        return deviceModel;
    }

    /// <summary>
    /// As with deviceModel, only that branch fills it.
    /// </summary>
    static string deviceSystem = string.Empty;
    public static string GetDeviceSystem()
    {
        return deviceSystem;
    }

    public static void OpenSetting()
    {
    }
}
