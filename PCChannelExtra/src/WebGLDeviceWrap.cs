/*
 * Exposes WebGLDevice's static host checks, cache, battery, authorization and ByteGame helpers to
 * Lua scripts through tolua. Register must run against a LuaState before any script uses these
 * names: it opens a class table for WebGLDevice, binds each Lua-visible name to one of the static
 * handlers below, adds the two static fields as get/set variables, and then closes the table. Each
 * method handler follows the same path: start a profiler sample, check the exact Lua argument
 * count, end the sample, read and type-check the arguments by stack position, forward them to
 * WebGLDevice, then push any result and return the number of values pushed. Exceptions inside a
 * handler are turned into Lua errors instead of leaving the callback.
 */
using System;
using LuaInterface;
using SrpEngine.WebGL;

/// <summary>
/// Holds no state of its own; the only shared state is WebGLDevice's static fields, which the get_
/// and set_ handlers read and write directly each time they run.
/// </summary>
public class WebGLDeviceWrap
{
    /// <summary>
    /// Calls made between BeginClass and EndClass attach to the WebGLDevice table, so every binding
    /// has to sit inside that pair. The string given to each RegFunction is the name scripts call.
    /// A handler can be renamed safely if its registration follows, but changing a string breaks
    /// every script that uses the old name.
    /// </summary>
    public static void Register(LuaState L)
    {
        // Registers WebGLDevice as a class whose base type is object; each RegFunction and RegVar
        // until EndClass lands on this table.
        L.BeginClass(typeof(WebGLDevice), typeof(object), null);
        // The handlers take no receiver, so scripts call them with a dot, as in
        // WebGLDevice.Initialize(). A colon call passes the class table as an extra first
        // argument, which fails the exact count check in the handler.
        L.RegFunction("Initialize", Initialize);
        L.RegFunction("IsInitialized", IsInitialized);
        L.RegFunction("IsWeb", IsWeb);
        L.RegFunction("IsMobileWeb", IsMobileWeb);
        L.RegFunction("IsIosWeb", IsIosWeb);
        L.RegFunction("IsPCWeb", IsPCWeb);
        L.RegFunction("IsAndroidWeb", IsAndroidWeb);
        L.RegFunction("IsAndroidWx", IsAndroidWx);
        L.RegFunction("IsIosWx", IsIosWx);
        L.RegFunction("IsWindowsWx", IsWindowsWx);
        L.RegFunction("IsAndroidByteGame", IsAndroidByteGame);
        L.RegFunction("IsIosByteGame", IsIosByteGame);
        L.RegFunction("IsAndroidMgc", IsAndroidMgc);
        L.RegFunction("IsIosMgc", IsIosMgc);
        L.RegFunction("IsCloudTest", IsCloudTest);
        // CalcMemoryCapacity and IsLowMem are bound as two separate entries; neither handler calls
        // the other, so a script that wants both must call both.
        L.RegFunction("CalcMemoryCapacity", CalcMemoryCapacity);
        L.RegFunction("IsLowMem", IsLowMem);
        L.RegFunction("GetWxDeviceInfo", GetWxDeviceInfo);
        L.RegFunction("GetSystemBatteryAsync", GetSystemBatteryAsync);
        L.RegFunction("GetWxSystemBattery", GetWxSystemBattery);
        L.RegFunction("GetWxSystemBatteryAsync", GetWxSystemBatteryAsync);
        L.RegFunction("GetWxSystem", GetWxSystem);
        L.RegFunction("GetWxPlatform", GetWxPlatform);
        L.RegFunction("GetWxSDKVersion", GetWxSDKVersion);
        L.RegFunction("GetWxAppId", GetWxAppId);
        L.RegFunction("WX_SetClipboardData", WX_SetClipboardData);
        L.RegFunction("GetBenchmarkLevel", GetBenchmarkLevel);
        L.RegFunction("GetQueryOptionsStrSync", GetQueryOptionsStrSync);
        L.RegFunction("SetLuaFocusFunction", SetLuaFocusFunction);
        L.RegFunction("DelFile", DelFile);
        L.RegFunction("IsExistABInWxCache", IsExistABInWxCache);
        L.RegFunction("IsExistFileInWxCache", IsExistFileInWxCache);
        L.RegFunction("TryLoadABInWxCache", TryLoadABInWxCache);
        L.RegFunction("WriteTextInWxCache", WriteTextInWxCache);
        L.RegFunction("WriteDecompressLzmaBytesInWxCache", WriteDecompressLzmaBytesInWxCache);
        L.RegFunction("TryLoadLzmaDecompressInWxCache", TryLoadLzmaDecompressInWxCache);
        L.RegFunction("TryLoadBytesInWxCache", TryLoadBytesInWxCache);
        L.RegFunction("GetWxSysScreenWidth", GetWxSysScreenWidth);
        L.RegFunction("GetWxSysScreenHeight", GetWxSysScreenHeight);
        L.RegFunction("CreateAuthorizeButton", CreateAuthorizeButton);
        // The Lua name keeps the spelling DestoryAuthorizeButton, and scripts must use it exactly
        // as written because lookup is by exact string.
        L.RegFunction("DestoryAuthorizeButton", DestoryAuthorizeButton);
        L.RegFunction("ShowAuthorizeButton", ShowAuthorizeButton);
        L.RegFunction("HideAuthorizeButton", HideAuthorizeButton);
        L.RegFunction("HasAuthorizeButton", HasAuthorizeButton);
        L.RegFunction("OpenWXPrivacyContract", OpenWXPrivacyContract);
        L.RegFunction("TryGetWXAuthorizeState", TryGetWXAuthorizeState);
        L.RegFunction("ByteGameCheckScene", ByteGameCheckScene);
        L.RegFunction("ByteGameNavigateToScene", ByteGameNavigateToScene);
        L.RegFunction("ByteGameIsFromSidebar", ByteGameIsFromSidebar);
        L.RegFunction("ByteGameRegisterShowWithDict", ByteGameRegisterShowWithDict);
        L.RegFunction("ByteGameUnregisterShowWithDict", ByteGameUnregisterShowWithDict);
        L.RegFunction("ByteGameOpenCustomerServicePage", ByteGameOpenCustomerServicePage);
        L.RegFunction("ByteGameGetLaunchOptionsSync", ByteGameGetLaunchOptionsSync);
        L.RegFunction("ByteGameCreateShortcut", ByteGameCreateShortcut);
        L.RegFunction("ByteGameIsShortcutExist", ByteGameIsShortcutExist);
        L.RegFunction("GetHwQuickSystemInfo", GetHwQuickSystemInfo);
        L.RegFunction("GetDeviceModel", GetDeviceModel);
        L.RegFunction("GetDeviceSystem", GetDeviceSystem);
        L.RegFunction("OpenSetting", OpenSetting);
        // Binds Lua's __tostring metamethod to tolua's default formatter, so tostring() on
        // WebGLDevice values has a readable result.
        L.RegFunction("__tostring", ToLua.op_ToString);
        // RegVar pairs a getter with a setter, so scripts read and assign platform like a plain
        // field. An assignment replaces the value on the C# side immediately, with no other
        // bookkeeping.
        L.RegVar("platform", get_platform, set_platform);
        // Reading this variable pushes the current Action back to Lua. Assigning it converts a Lua
        // function into an Action stored on WebGLDevice.
        L.RegVar("FromByteGameShowWithDict", get_FromByteGameShowWithDict, set_FromByteGameShowWithDict);
        // Closes the class table; it has to follow every registration above, or later bindings do
        // not attach to WebGLDevice.
        L.EndClass();
    }

    /// <summary>
    /// The attribute lets native Lua code call this static method in ahead-of-time compiled builds
    /// such as WebGL. Each handler in this class carries it with the LuaCSFunction signature: it
    /// takes the Lua state pointer and returns the number of results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Initialize(IntPtr L)
    {
        // The try covers the whole body, so a failed argument check and a failure inside
        // WebGLDevice both end up in the same catch.
        try
        {
            // The sample ends before WebGLDevice.Initialize runs, so the profiler time covers only
            // the argument check. Every handler below uses the same order.
            ToLuaProfile.AddProfileBeginSample("l2c:Initialize");
            // Passing any argument makes the count differ from 0 and raises an error before
            // Initialize runs.
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:Initialize");
            WebGLDevice.Initialize();
            // Returning 0 tells Lua that nothing was pushed, so the script receives no value from
            // this call.
            return 0;
        }
        catch (Exception e)
        {
            // Hands the caught exception to tolua, which reports it to the calling script as a Lua
            // error; its return value becomes this callback's result.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsInitialized(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:IsInitialized");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:IsInitialized");
            // The boolean comes straight from WebGLDevice; this wrapper adds no caching, so each
            // call asks again.
            bool result = WebGLDevice.IsInitialized();
            LuaDLL.lua_pushboolean(L, result);
            // One boolean was pushed, so 1 tells Lua to hand exactly that value to the script.
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsWeb(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:IsWeb");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:IsWeb");
            // Same zero-argument, one-boolean shape as IsInitialized. A script writing if
            // WebGLDevice.IsWeb() then receives a Lua boolean, not a number or string.
            bool result = WebGLDevice.IsWeb();
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsMobileWeb(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:IsMobileWeb");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:IsMobileWeb");
            // Each Is* handler forwards to its own WebGLDevice method. This wrapper does not
            // combine them, so IsMobileWeb's result is whatever WebGLDevice returns, not IsIosWeb
            // or IsAndroidWeb joined together.
            bool result = WebGLDevice.IsMobileWeb();
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsIosWeb(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:IsIosWeb");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:IsIosWeb");
            bool result = WebGLDevice.IsIosWeb();
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsPCWeb(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:IsPCWeb");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:IsPCWeb");
            bool result = WebGLDevice.IsPCWeb();
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsAndroidWeb(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:IsAndroidWeb");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:IsAndroidWeb");
            bool result = WebGLDevice.IsAndroidWeb();
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsAndroidWx(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:IsAndroidWx");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:IsAndroidWx");
            // The Wx, ByteGame and Mgc checks below repeat the same pattern: no arguments, one
            // boolean pushed, 1 returned.
            bool result = WebGLDevice.IsAndroidWx();
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsIosWx(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:IsIosWx");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:IsIosWx");
            bool result = WebGLDevice.IsIosWx();
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsWindowsWx(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:IsWindowsWx");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:IsWindowsWx");
            bool result = WebGLDevice.IsWindowsWx();
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsAndroidByteGame(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:IsAndroidByteGame");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:IsAndroidByteGame");
            bool result = WebGLDevice.IsAndroidByteGame();
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsIosByteGame(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:IsIosByteGame");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:IsIosByteGame");
            bool result = WebGLDevice.IsIosByteGame();
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsAndroidMgc(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:IsAndroidMgc");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:IsAndroidMgc");
            bool result = WebGLDevice.IsAndroidMgc();
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsIosMgc(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:IsIosMgc");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:IsIosMgc");
            bool result = WebGLDevice.IsIosMgc();
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsCloudTest(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:IsCloudTest");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:IsCloudTest");
            // Same boolean pattern; the value passes through to the script unchanged.
            bool result = WebGLDevice.IsCloudTest();
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CalcMemoryCapacity(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:CalcMemoryCapacity");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:CalcMemoryCapacity");
            // Runs only for its effect inside WebGLDevice; nothing is pushed, so any capacity it
            // works out is not returned to the script.
            WebGLDevice.CalcMemoryCapacity();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsLowMem(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:IsLowMem");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:IsLowMem");
            // Returns WebGLDevice's answer as a Lua boolean; this handler does not call
            // CalcMemoryCapacity first.
            bool result = WebGLDevice.IsLowMem();
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetWxDeviceInfo(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:GetWxDeviceInfo");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:GetWxDeviceInfo");
            // The DeviceInfo object is obtained fresh on each call, not cached here.
            WeChatWASM.DeviceInfo info = WebGLDevice.GetWxDeviceInfo();
            // PushObject wraps the object as userdata instead of converting it to a Lua table, so
            // scripts read its members through the type's own binding.
            ToLua.PushObject(L, info);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetSystemBatteryAsync(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:GetSystemBatteryAsync");
            // Exactly one argument, the callback, is accepted; extra or missing arguments raise an
            // error.
            ToLua.CheckArgsCount(L, 1);
            ToLuaProfile.AddProfileEndSample("l2c:GetSystemBatteryAsync");
            // CheckDelegate turns the Lua function at position 1 into an Action<int>, so the
            // script's function receives an integer when WebGLDevice invokes it. A value that is
            // not a function fails here.
            Action<int> callback = (Action<int>)ToLua.CheckDelegate<Action<int>>(L, 1);
            WebGLDevice.GetSystemBatteryAsync(callback);
            // Nothing is pushed here; the result reaches the script only through the callback.
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetWxSystemBattery(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:GetWxSystemBattery");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:GetWxSystemBattery");
            // The synchronous variant takes no arguments and returns the value directly.
            double battery = WebGLDevice.GetWxSystemBattery();
            // lua_pushnumber keeps the double as it is, so 87.5 reaches the script as 87.5 and not
            // as 87.
            LuaDLL.lua_pushnumber(L, battery);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetWxSystemBatteryAsync(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:GetWxSystemBatteryAsync");
            ToLua.CheckArgsCount(L, 1);
            ToLuaProfile.AddProfileEndSample("l2c:GetWxSystemBatteryAsync");
            // Unlike GetSystemBatteryAsync, this callback is typed Action<double>, so fractional
            // values reach the script unchanged.
            Action<double> callback = (Action<double>)ToLua.CheckDelegate<Action<double>>(L, 1);
            WebGLDevice.GetWxSystemBatteryAsync(callback);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetWxSystem(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:GetWxSystem");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:GetWxSystem");
            // The string from WebGLDevice is pushed as-is; this wrapper does no parsing or
            // trimming.
            string result = WebGLDevice.GetWxSystem();
            LuaDLL.lua_pushstring(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetWxPlatform(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:GetWxPlatform");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:GetWxPlatform");
            // Same string pattern as GetWxSystem, with one value pushed for the script.
            string result = WebGLDevice.GetWxPlatform();
            LuaDLL.lua_pushstring(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetWxSDKVersion(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:GetWxSDKVersion");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:GetWxSDKVersion");
            string result = WebGLDevice.GetWxSDKVersion();
            LuaDLL.lua_pushstring(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetWxAppId(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:GetWxAppId");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:GetWxAppId");
            // Passes WebGLDevice's result through untouched.
            string result = WebGLDevice.GetWxAppId();
            LuaDLL.lua_pushstring(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WX_SetClipboardData(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:WX_SetClipboardData");
            // Two arguments in fixed order: text first, then callback. Reversing them fails
            // CheckString or CheckLuaFunction.
            ToLua.CheckArgsCount(L, 2);
            ToLuaProfile.AddProfileEndSample("l2c:WX_SetClipboardData");
            string text = ToLua.CheckString(L, 1);
            // CheckLuaFunction keeps the callback as a LuaFunction reference rather than a typed
            // delegate, so WebGLDevice decides which arguments the script's function receives.
            LuaFunction callback = ToLua.CheckLuaFunction(L, 2);
            WebGLDevice.WX_SetClipboardData(text, callback);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetBenchmarkLevel(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:GetBenchmarkLevel");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:GetBenchmarkLevel");
            int level = WebGLDevice.GetBenchmarkLevel();
            // Pushed as a Lua integer; WebGLDevice defines the range.
            LuaDLL.lua_pushinteger(L, level);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetQueryOptionsStrSync(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:GetQueryOptionsStrSync");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:GetQueryOptionsStrSync");
            // Pushed as one string; any parsing of it is left to the script.
            string result = WebGLDevice.GetQueryOptionsStrSync();
            LuaDLL.lua_pushstring(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetLuaFocusFunction(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:SetLuaFocusFunction");
            ToLua.CheckArgsCount(L, 1);
            ToLuaProfile.AddProfileEndSample("l2c:SetLuaFocusFunction");
            // The function is handed to WebGLDevice as a LuaFunction; when it runs depends
            // entirely on WebGLDevice.
            LuaFunction callback = ToLua.CheckLuaFunction(L, 1);
            WebGLDevice.SetLuaFocusFunction(callback);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DelFile(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:DelFile");
            ToLua.CheckArgsCount(L, 1);
            ToLuaProfile.AddProfileEndSample("l2c:DelFile");
            // The path string is passed through exactly as the script gave it.
            string path = ToLua.CheckString(L, 1);
            WebGLDevice.DelFile(path);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsExistABInWxCache(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:IsExistABInWxCache");
            ToLua.CheckArgsCount(L, 2);
            ToLuaProfile.AddProfileEndSample("l2c:IsExistABInWxCache");
            // Argument order is subDir then fileName; both must be Lua strings or the check raises
            // an error.
            string subDir = ToLua.CheckString(L, 1);
            string fileName = ToLua.CheckString(L, 2);
            bool exists = WebGLDevice.IsExistABInWxCache(subDir, fileName);
            LuaDLL.lua_pushboolean(L, exists);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsExistFileInWxCache(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:IsExistFileInWxCache");
            ToLua.CheckArgsCount(L, 1);
            ToLuaProfile.AddProfileEndSample("l2c:IsExistFileInWxCache");
            // Takes a single path, unlike IsExistABInWxCache, which splits the location into a
            // directory and a file name.
            string filePath = ToLua.CheckString(L, 1);
            bool exists = WebGLDevice.IsExistFileInWxCache(filePath);
            LuaDLL.lua_pushboolean(L, exists);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int TryLoadABInWxCache(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:TryLoadABInWxCache");
            // Five arguments in fixed order: subDir, fileName, md5, isCoreRes, abOffset. Any other
            // count raises an error before anything loads.
            ToLua.CheckArgsCount(L, 5);
            ToLuaProfile.AddProfileEndSample("l2c:TryLoadABInWxCache");
            string subDir = ToLua.CheckString(L, 1);
            string fileName = ToLua.CheckString(L, 2);
            string md5 = ToLua.CheckString(L, 3);
            // luaL_checkboolean requires an actual boolean at position 4.
            bool isCoreRes = LuaDLL.luaL_checkboolean(L, 4);
            // The Lua number is cast to int, which drops the fraction toward zero: 128.9 becomes
            // 128 and -2.5 becomes -2.
            int abOffset = (int)LuaDLL.luaL_checknumber(L, 5);
            UnityEngine.AssetBundle bundle = WebGLDevice.TryLoadABInWxCache(subDir, fileName, md5, isCoreRes, abOffset);
            // The cast to UnityEngine.Object selects tolua's Unity-object overload of Push for the
            // bundle, rather than the generic object path.
            ToLua.Push(L, (UnityEngine.Object)bundle);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WriteTextInWxCache(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:WriteTextInWxCache");
            ToLua.CheckArgsCount(L, 2);
            ToLuaProfile.AddProfileEndSample("l2c:WriteTextInWxCache");
            // Path first, then text; both are checked as strings.
            string filePath = ToLua.CheckString(L, 1);
            string text = ToLua.CheckString(L, 2);
            WebGLDevice.WriteTextInWxCache(filePath, text);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WriteDecompressLzmaBytesInWxCache(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:WriteDecompressLzmaBytesInWxCache");
            ToLua.CheckArgsCount(L, 3);
            ToLuaProfile.AddProfileEndSample("l2c:WriteDecompressLzmaBytesInWxCache");
            string subDir = ToLua.CheckString(L, 1);
            string fileName = ToLua.CheckString(L, 2);
            // CheckObject<SharedBuffer> requires userdata of that type at position 3; a plain Lua
            // table or string fails here.
            WebGLSharedBuffers.SharedBuffer buffer = (WebGLSharedBuffers.SharedBuffer)ToLua.CheckObject<WebGLSharedBuffers.SharedBuffer>(L, 3);
            WebGLDevice.WriteDecompressLzmaBytesInWxCache(subDir, fileName, buffer);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int TryLoadLzmaDecompressInWxCache(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:TryLoadLzmaDecompressInWxCache");
            ToLua.CheckArgsCount(L, 2);
            ToLuaProfile.AddProfileEndSample("l2c:TryLoadLzmaDecompressInWxCache");
            string subDir = ToLua.CheckString(L, 1);
            WebGLSharedBuffers.SharedBuffer buffer = (WebGLSharedBuffers.SharedBuffer)ToLua.CheckObject<WebGLSharedBuffers.SharedBuffer>(L, 2);
            // WebGLDevice defines the meaning of the int result; it is pushed to the script
            // unchanged.
            int result = WebGLDevice.TryLoadLzmaDecompressInWxCache(subDir, buffer);
            LuaDLL.lua_pushinteger(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int TryLoadBytesInWxCache(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:TryLoadBytesInWxCache");
            ToLua.CheckArgsCount(L, 2);
            ToLuaProfile.AddProfileEndSample("l2c:TryLoadBytesInWxCache");
            string filePath = ToLua.CheckString(L, 1);
            WebGLSharedBuffers.SharedBuffer buffer = (WebGLSharedBuffers.SharedBuffer)ToLua.CheckObject<WebGLSharedBuffers.SharedBuffer>(L, 2);
            // Same shape as TryLoadLzmaDecompressInWxCache, except that the first argument is a
            // full path instead of a subdirectory.
            int result = WebGLDevice.TryLoadBytesInWxCache(filePath, buffer);
            LuaDLL.lua_pushinteger(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetWxSysScreenWidth(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:GetWxSysScreenWidth");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:GetWxSysScreenWidth");
            // Width and height come from separate calls, so a script that needs both makes two
            // calls.
            int width = WebGLDevice.GetWxSysScreenWidth();
            LuaDLL.lua_pushinteger(L, width);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetWxSysScreenHeight(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:GetWxSysScreenHeight");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:GetWxSysScreenHeight");
            int height = WebGLDevice.GetWxSysScreenHeight();
            LuaDLL.lua_pushinteger(L, height);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CreateAuthorizeButton(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:CreateAuthorizeButton");
            // Five arguments: x, y, width, height and the callback. Any other count raises an
            // error before the button is created.
            ToLua.CheckArgsCount(L, 5);
            ToLuaProfile.AddProfileEndSample("l2c:CreateAuthorizeButton");
            // Each numeric argument is cast to int with its fraction dropped:
            // CreateAuthorizeButton(10.9, 20, 300.5, 80, fn) passes x = 10 and width = 300.
            int x = (int)LuaDLL.luaL_checknumber(L, 1);
            int y = (int)LuaDLL.luaL_checknumber(L, 2);
            int width = (int)LuaDLL.luaL_checknumber(L, 3);
            int height = (int)LuaDLL.luaL_checknumber(L, 4);
            // The Lua function becomes an Action<string[]>, so WebGLDevice calls it with an array
            // of strings that tolua converts for the script.
            Action<string[]> action = (Action<string[]>)ToLua.CheckDelegate<Action<string[]>>(L, 5);
            WebGLDevice.CreateAuthorizeButton(x, y, width, height, action);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DestoryAuthorizeButton(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:DestoryAuthorizeButton");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:DestoryAuthorizeButton");
            // Takes no arguments; WebGLDevice decides which button is destroyed, since this
            // wrapper passes no handle.
            WebGLDevice.DestoryAuthorizeButton();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ShowAuthorizeButton(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:ShowAuthorizeButton");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:ShowAuthorizeButton");
            // Show, Hide and Has take no arguments and pass no button handle, so each one acts on
            // whatever button WebGLDevice currently holds.
            WebGLDevice.ShowAuthorizeButton();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int HideAuthorizeButton(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:HideAuthorizeButton");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:HideAuthorizeButton");
            WebGLDevice.HideAuthorizeButton();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int HasAuthorizeButton(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:HasAuthorizeButton");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:HasAuthorizeButton");
            // Pushes WebGLDevice's boolean for whether a button is present.
            bool result = WebGLDevice.HasAuthorizeButton();
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OpenWXPrivacyContract(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:OpenWXPrivacyContract");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:OpenWXPrivacyContract");
            // Returns nothing; whatever the call opens is handled entirely by WebGLDevice.
            WebGLDevice.OpenWXPrivacyContract();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int TryGetWXAuthorizeState(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:TryGetWXAuthorizeState");
            ToLua.CheckArgsCount(L, 1);
            ToLuaProfile.AddProfileEndSample("l2c:TryGetWXAuthorizeState");
            // The state reaches the script only through this LuaFunction; the handler itself
            // pushes no result.
            LuaFunction callback = ToLua.CheckLuaFunction(L, 1);
            WebGLDevice.TryGetWXAuthorizeState(callback);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ByteGameCheckScene(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:ByteGameCheckScene");
            ToLua.CheckArgsCount(L, 1);
            ToLuaProfile.AddProfileEndSample("l2c:ByteGameCheckScene");
            // The scene check result is delivered only through the callback, since this handler
            // returns 0 values.
            LuaFunction callback = ToLua.CheckLuaFunction(L, 1);
            WebGLDevice.ByteGameCheckScene(callback);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ByteGameNavigateToScene(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:ByteGameNavigateToScene");
            ToLua.CheckArgsCount(L, 1);
            ToLuaProfile.AddProfileEndSample("l2c:ByteGameNavigateToScene");
            // Same single-callback shape as ByteGameCheckScene, with the same function check at
            // position 1.
            LuaFunction callback = ToLua.CheckLuaFunction(L, 1);
            WebGLDevice.ByteGameNavigateToScene(callback);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ByteGameIsFromSidebar(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:ByteGameIsFromSidebar");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:ByteGameIsFromSidebar");
            // A synchronous boolean, unlike the callback-based ByteGame calls on either side of
            // it.
            bool result = WebGLDevice.ByteGameIsFromSidebar();
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ByteGameRegisterShowWithDict(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:ByteGameRegisterShowWithDict");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:ByteGameRegisterShowWithDict");
            // No callback is taken here; in this binding, the delegate scripts can supply is the
            // FromByteGameShowWithDict variable registered above.
            WebGLDevice.ByteGameRegisterShowWithDict();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ByteGameUnregisterShowWithDict(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:ByteGameUnregisterShowWithDict");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:ByteGameUnregisterShowWithDict");
            // Takes no arguments, so it cannot target one particular callback; its effect is
            // whatever WebGLDevice does on unregister.
            WebGLDevice.ByteGameUnregisterShowWithDict();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ByteGameOpenCustomerServicePage(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:ByteGameOpenCustomerServicePage");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:ByteGameOpenCustomerServicePage");
            WebGLDevice.ByteGameOpenCustomerServicePage();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ByteGameGetLaunchOptionsSync(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:ByteGameGetLaunchOptionsSync");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:ByteGameGetLaunchOptionsSync");
            // The launch options come back as one string; any decoding is left to the script.
            string options = WebGLDevice.ByteGameGetLaunchOptionsSync();
            LuaDLL.lua_pushstring(L, options);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ByteGameCreateShortcut(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:ByteGameCreateShortcut");
            ToLua.CheckArgsCount(L, 1);
            ToLuaProfile.AddProfileEndSample("l2c:ByteGameCreateShortcut");
            LuaFunction callback = ToLua.CheckLuaFunction(L, 1);
            // The shortcut outcome comes back only through the callback.
            WebGLDevice.ByteGameCreateShortcut(callback);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ByteGameIsShortcutExist(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:ByteGameIsShortcutExist");
            ToLua.CheckArgsCount(L, 1);
            ToLuaProfile.AddProfileEndSample("l2c:ByteGameIsShortcutExist");
            LuaFunction callback = ToLua.CheckLuaFunction(L, 1);
            // Existence is reported through the callback rather than as a returned boolean, so the
            // script must wait for that call.
            WebGLDevice.ByteGameIsShortcutExist(callback);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetHwQuickSystemInfo(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:GetHwQuickSystemInfo");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:GetHwQuickSystemInfo");
            CRWASM.RTSystemInfo info = WebGLDevice.GetHwQuickSystemInfo();
            // Pushed as userdata in the same way as GetWxDeviceInfo, not as a table.
            ToLua.PushObject(L, info);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetDeviceModel(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:GetDeviceModel");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:GetDeviceModel");
            // Model and system are separate calls, each pushing one string.
            string model = WebGLDevice.GetDeviceModel();
            LuaDLL.lua_pushstring(L, model);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetDeviceSystem(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:GetDeviceSystem");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:GetDeviceSystem");
            string system = WebGLDevice.GetDeviceSystem();
            LuaDLL.lua_pushstring(L, system);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OpenSetting(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:OpenSetting");
            ToLua.CheckArgsCount(L, 0);
            ToLuaProfile.AddProfileEndSample("l2c:OpenSetting");
            // Returns nothing to the script.
            WebGLDevice.OpenSetting();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_platform(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:get WebGLDevice.platform");
            // Reads the static field on every access, so scripts see the latest value even after a
            // C# change made after registration.
            LuaDLL.lua_pushstring(L, WebGLDevice.platform);
            ToLuaProfile.AddProfileEndSample("l2c:get WebGLDevice.platform");
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_FromByteGameShowWithDict(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:get WebGLDevice.FromByteGameShowWithDict");
            // The cast to Delegate selects tolua's delegate overload of Push, so scripts get back
            // a callable value, or whatever tolua pushes when no delegate is set.
            ToLua.Push(L, (Delegate)WebGLDevice.FromByteGameShowWithDict);
            ToLuaProfile.AddProfileEndSample("l2c:get WebGLDevice.FromByteGameShowWithDict");
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_platform(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:set WebGLDevice platform");
            // Position 2 holds the assigned value, because tolua passes the indexed table at
            // position 1. No count check is made here, unlike the method handlers.
            WebGLDevice.platform = ToLua.CheckString(L, 2);
            ToLuaProfile.AddProfileEndSample("l2c:set WebGLDevice platform");
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_FromByteGameShowWithDict(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:set WebGLDevice FromByteGameShowWithDict");
            // The converted Action replaces the stored delegate outright rather than being
            // combined with it, so only the last assigned function is kept.
            WebGLDevice.FromByteGameShowWithDict = (Action)ToLua.CheckDelegate<Action>(L, 2);
            ToLuaProfile.AddProfileEndSample("l2c:set WebGLDevice FromByteGameShowWithDict");
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
