using LuaInterface;
using SrpEngine.WebGL;
using UnityEngine;

public partial class WebGLDevice
{
    /// <summary>
    /// Holds the host tag set by Initialize or by a script through the wrapper's setter. Every Is*
    /// check below compares against it by exact, case-sensitive string equality, so a tag that
    /// matches none of them makes all of them return false.
    /// </summary>
    public static string platform;

    /// <summary>
    /// Exposed to scripts as a read/write field. The only thing shown here that touches it is the
    /// wrapper's getter and setter, so any invocation happens outside this class.
    /// </summary>
    public static System.Action FromByteGameShowWithDict;

    /// <summary>
    /// Must run before any Is* check or CalcMemoryCapacity. Until it does, platform is null and
    /// every check returns false.
    /// </summary>
    public static void Initialize()
    {
        platform = InvokeExtern.GetPlatform();
    }

    /// <summary>
    /// Returns false both before Initialize and when the host reports an empty tag, so an empty tag
    /// cannot be told apart from never having initialised.
    /// </summary>
    public static bool IsInitialized()
    {
        return !string.IsNullOrEmpty(WebGLDevice.platform);
    }
    
    /// <summary>
    /// Matches only the bare "web" tag. The pc, mobile, iOS and Android web tags each have their
    /// own check and do not satisfy this one.
    /// </summary>
    public static bool IsWeb()
    {
        return WebGLDevice.platform == "web";
    }

    /// <summary>
    /// "mobile_web" is a separate tag from "ios_web" and "android_web", and CalcMemoryCapacity
    /// checks for none of these three in a way that covers it.
    /// </summary>
    public static bool IsMobileWeb()
    {
        return WebGLDevice.platform == "mobile_web";
    }

    public static bool IsIosWeb()
    {
        return WebGLDevice.platform == "ios_web";
    }

    public static bool IsPCWeb()
    {
        return WebGLDevice.platform == "pc_web";
    }

    public static bool IsAndroidWeb()
    {
        return WebGLDevice.platform == "android_web";
    }

    public static bool IsAndroidWx()
    {
        return WebGLDevice.platform == "android_wx";
    }

    public static bool IsIosWx()
    {
        return WebGLDevice.platform == "ios_wx";
    }

    public static bool IsWindowsWx()
    {
        return WebGLDevice.platform == "windows_wx";
    }

    public static bool IsAndroidByteGame()
    {
        return WebGLDevice.platform == "android_byte";
    }

    public static bool IsIosByteGame()
    {
        return WebGLDevice.platform == "ios_byte";
    }
    
    public static bool IsAndroidMgc()
    {
        return WebGLDevice.platform == "android_mgc";
    }

    public static bool IsIosMgc()
    {
        return WebGLDevice.platform == "ios_mgc";
    }

    public static bool IsCloudTest()
    {
        return WebGLDevice.platform == "cloud_test";
    }

    /// <summary>
    /// Maps the platform tag to a capacity level: 0 for any iOS host, 2 for any Android host and
    /// for plain "web", and 3 for Windows under the WeChat host. The branch order only matters if a
    /// tag could match two checks, which exact string matching rules out. Tags that match no
    /// branch, such as "pc_web", "mobile_web", "cloud_test", null or empty, leave
    /// memoryCapacityLevel unchanged. Call this after Initialize, or it leaves the level at
    /// whatever it was before.
    /// </summary>
    public static void CalcMemoryCapacity()
    {
        if (WebGLDevice.IsIosWeb() || WebGLDevice.IsIosWx() || WebGLDevice.IsIosByteGame() || WebGLDevice.IsIosMgc())
        {
            // iOS hosts get the lowest level, which makes IsLowMem true on them whatever the
            // reported system memory.
            memoryCapacityLevel = 0;
        }
        else if (WebGLDevice.IsAndroidWeb() || WebGLDevice.IsAndroidWx() || WebGLDevice.IsAndroidByteGame() ||
                 WebGLDevice.IsAndroidMgc())
        {
            memoryCapacityLevel = 2;
        }
        else if (WebGLDevice.IsWeb())
        {
            memoryCapacityLevel = 2;
        }
        else if (WebGLDevice.IsWindowsWx())
        {
            memoryCapacityLevel = 3;
        }
    }

    /// <summary>
    /// True when Unity reports under 1024 MB of system memory or when the capacity level is 1 or
    /// below. Worked numbers: on "ios_wx" the level is 0, so this returns true even with 4096 MB.
    /// On "android_wx" with 3072 MB the level is 2, so it returns false. On "android_wx" with 900
    /// MB it returns true from the memory test alone.
    /// </summary>
    public static bool IsLowMem()
    {
        // The level half of this test depends on CalcMemoryCapacity having run first.
        return SystemInfo.systemMemorySize < 1024 || memoryCapacityLevel <= 1;
    }

    public static WeChatWASM.DeviceInfo GetWxDeviceInfo()
    {
        return InvokeExtern.GetWxDeviceInfo();
    }

    public static void GetSystemBatteryAsync(System.Action<int> callback)
    {
        InvokeExtern.GetSystemBatteryAsync(callback);
    }

    public static double GetWxSystemBattery()
    {
        return InvokeExtern.GetWxSystemBattery();
    }

    public static void GetWxSystemBatteryAsync(System.Action<double> callback)
    {
        InvokeExtern.GetWxSystemBatteryAsync(callback);
    }

    public static string GetWxSystem()
    {
        return InvokeExtern.GetWxSystem();
    }

    public static string GetWxPlatform()
    {
        return InvokeExtern.GetWxPlatform();
    }

    public static string GetWxSDKVersion()
    {
        return InvokeExtern.GetWxSDKVersion();
    }

    public static string GetWxAppId()
    {
        return InvokeExtern.GetWxAppId();
    }

    public static void WX_SetClipboardData(string strText, LuaFunction luaCallback)
    {
        InvokeExtern.WX_SetClipboardData(strText, luaCallback);
    }

    public static int GetBenchmarkLevel()
    {
        return InvokeExtern.GetBenchmarkLevel();
    }

    public static string GetQueryOptionsStrSync()
    {
        return InvokeExtern.GetQueryOptionsStrSync();
    }

    public static void SetLuaFocusFunction(LuaFunction luaCallback)
    {
        InvokeExtern.SetLuaFocusFunction(luaCallback);
    }

    public static void DelFile(string path)
    {
        InvokeExtern.DelFile(path);
    }
    
    public static bool IsExistABInWxCache(string sub_dir, string file_name)
    {
        return InvokeExtern.IsExistABInWxCache(sub_dir, file_name);
    }

    public static bool IsExistFileInWxCache(string file_path)
    {
        return InvokeExtern.IsExistFileInWxCache(file_path);
    }

    /// <summary>
    /// The optional parameters default to a null md5, core resource set to true and offset 0. The
    /// Lua wrapper does not use these defaults and always requires all five arguments.
    /// </summary>
    public static AssetBundle TryLoadABInWxCache(string sub_dir, string file_name, string md5 = null, bool is_core_res = true, int ab_offset = 0)
    {
        return InvokeExtern.TryLoadABInWxCache(sub_dir, file_name, md5, is_core_res, ab_offset);
    }

    public static void WriteTextInWxCache(string file_path, string text)
    {
        InvokeExtern.WriteTextInWxCache(file_path, text);
    }

    /// <summary>
    /// The shared buffer is passed straight through. This class neither takes ownership of it nor
    /// releases it.
    /// </summary>
    public static void WriteDecompressLzmaBytesInWxCache(string sub_dir, string file_name, WebGLSharedBuffers.SharedBuffer sampledPicker)
    {
        InvokeExtern.WriteDecompressLzmaBytesInWxCache(sub_dir, file_name, sampledPicker);
    }

    /// <summary>
    /// Returns the extern's integer result unchanged. What that integer means is defined by
    /// InvokeExtern, not here.
    /// </summary>
    public static int TryLoadLzmaDecompressInWxCache(string sub_dir, WebGLSharedBuffers.SharedBuffer sampledPicker)
    {
        return InvokeExtern.TryLoadLzmaDecompressInWxCache(sub_dir, sampledPicker);
    }

    public static int TryLoadBytesInWxCache(string file_path, WebGLSharedBuffers.SharedBuffer sampledPicker)
    {
        return InvokeExtern.TryLoadBytesInWxCache(file_path, sampledPicker);
    }

    public static int GetWxSysScreenWidth()
    {
        return InvokeExtern.GetWxSysScreenWidth();
    }

    public static int GetWxSysScreenHeight()
    {
        return InvokeExtern.GetWxSysScreenHeight();
    }

    /// <summary>
    /// The coordinates and size are whole integers. The callback receives a string array from the
    /// extern.
    /// </summary>
    public static void CreateAuthorizeButton(int x, int y, int width, int height, System.Action<string[]> action)
    {
        InvokeExtern.CreateAuthorizeButton(x, y, width, height, action);
    }

    /// <summary>
    /// The "Destory" spelling is part of the name scripts call, so renaming it also requires
    /// changing the wrapper registration and every script that calls it.
    /// </summary>
    public static void DestoryAuthorizeButton()
    {
        InvokeExtern.DestoryAuthorizeButton();
    }

    public static void ShowAuthorizeButton()
    {
        InvokeExtern.ShowAuthorizeButton();
    }

    public static void HideAuthorizeButton()
    {
        InvokeExtern.HideAuthorizeButton();
    }

    public static bool HasAuthorizeButton()
    {
        return InvokeExtern.HasAuthorizeButton();
    }

    public static void OpenWXPrivacyContract()
    {
        InvokeExtern.OpenWXPrivacyContract();
    }

    public static void TryGetWXAuthorizeState(LuaFunction callback)
    {
        InvokeExtern.TryGetWXAuthorizeState(callback);
    }
    
    #region ByteGame

    public static void ByteGameCheckScene(LuaFunction callback)
    {
        InvokeExtern.ByteGameCheckScene(callback);
    }

    public static void ByteGameNavigateToScene(LuaFunction callback)
    {
        InvokeExtern.ByteGameNavigateToScene(callback);
    }

    public static bool ByteGameIsFromSidebar()
    {
        return InvokeExtern.ByteGameIsFromSidebar();
    }

    public static void ByteGameRegisterShowWithDict()
    {
        InvokeExtern.ByteGameRegisterShowWithDict();
    }
    
    public static void ByteGameUnregisterShowWithDict()
    {
        InvokeExtern.ByteGameUnregisterShowWithDict();
    }
    
    public static void ByteGameOpenCustomerServicePage()
    {
        InvokeExtern.ByteGameOpenCustomerServicePage();
    }
    
    public static string ByteGameGetLaunchOptionsSync()
    {
        return InvokeExtern.ByteGameGetLaunchOptionsSync();
    }
    
    public static void ByteGameCreateShortcut(LuaFunction cb)
    {
        InvokeExtern.ByteGameCreateShortcut(cb);
    }
    
    public static void ByteGameIsShortcutExist(LuaFunction cb)
    {
        InvokeExtern.ByteGameIsShortcutExist(cb);
    }

    #endregion
    
    #region HuaWei

    public static CRWASM.RTSystemInfo GetHwQuickSystemInfo()
    {
        return InvokeExtern.GetHwQuickSystemInfo();
    }
    
    public static string GetDeviceModel()
    {
        return InvokeExtern.GetDeviceModel();
    }

    public static string GetDeviceSystem()
    {
        return InvokeExtern.GetDeviceSystem();
    }

    public static void OpenSetting()
    {
        InvokeExtern.OpenSetting();
    }
    #endregion
}
