/*
 * Publishes Nirvana.DeviceTool's static methods to Lua as the DeviceTool table, with one C
 * callback per method. Each callback checks the exact argument count, reads its arguments from the
 * Lua stack by position starting at 1, calls the C# method, pushes any result and returns how many
 * values it pushed. Exceptions from the check, the conversions or the call are caught and raised
 * as Lua errors through toluaL_exception, so none escapes into native Lua code. The profiler
 * sample spans only the argument count check.
 */
using System;
using LuaInterface;

public class Nirvana_DeviceToolWrap
{
	public static void Register(LuaState L)
	{
		// Each name registered here becomes a key on the Lua DeviceTool table and must match a
		// callback below.
		L.BeginStaticLibs("DeviceTool");
		L.RegFunction("GetDeviceID", GetDeviceID);
		L.RegFunction("GetVersion", GetVersion);
		L.RegFunction("GetNetworkAccessibility", GetNetworkAccessibility);
		L.RegFunction("Quit", Quit);
		L.RegFunction("SetScreenBrightness", SetScreenBrightness);
		L.RegFunction("GetScreenBrightness", GetScreenBrightness);
		L.RegFunction("GetUserScreenBrightness", GetUserScreenBrightness);
		L.RegFunction("GetScreenSafeArea", GetScreenSafeArea);
		L.RegFunction("GetScreenSafeAreaFix", GetScreenSafeAreaFix);
		L.RegFunction("GetHomeSafeHeight", GetHomeSafeHeight);
		L.RegFunction("GetObbFilePath", GetObbFilePath);
		L.RegFunction("IsEmulator", IsEmulator);
		L.RegFunction("IsEmulator2", IsEmulator2);
		L.RegFunction("IsAndroid64", IsAndroid64);
		L.RegFunction("RestartApplication", RestartApplication);
		L.RegFunction("UpdateApk", UpdateApk);
		L.RegFunction("OpenWebView", OpenWebView);
		L.EndStaticLibs();
	}

	/// <summary>
	/// Takes no arguments and returns the device ID string as one Lua value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDeviceID(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetDeviceID");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetDeviceID");
			string o = Nirvana.DeviceTool.GetDeviceID();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVersion(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetVersion");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetVersion");
			string o = Nirvana.DeviceTool.GetVersion();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The C# bool is pushed as a Lua boolean, not a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNetworkAccessibility(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetNetworkAccessibility");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetNetworkAccessibility");
			bool o = Nirvana.DeviceTool.GetNetworkAccessibility();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments and pushes nothing, so Lua receives zero results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Quit(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Quit");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:Quit");
			Nirvana.DeviceTool.Quit();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetScreenBrightness(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetScreenBrightness");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetScreenBrightness");
			// The Lua number is read as a double and narrowed to float, so a value such as 0.55
			// becomes the nearest float. A non-number argument raises a Lua error inside
			// luaL_checknumber.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			Nirvana.DeviceTool.SetScreenBrightness(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScreenBrightness(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetScreenBrightness");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetScreenBrightness");
			float o = Nirvana.DeviceTool.GetScreenBrightness();
			// The float result widens to a Lua number.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUserScreenBrightness(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetUserScreenBrightness");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetUserScreenBrightness");
			float o = Nirvana.DeviceTool.GetUserScreenBrightness();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua must pass exactly three arguments, none of which is read. The out Rect and the two ints
	/// come back to Lua as three results, in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScreenSafeArea(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetScreenSafeArea");
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:GetScreenSafeArea");
			UnityEngine.Rect arg0;
			int arg1;
			int arg2;
			Nirvana.DeviceTool.GetScreenSafeArea(out arg0, out arg1, out arg2);
			// The Rect goes through ToLua.PushValue as a value type, and the two ints are pushed
			// as Lua integers.
			ToLua.PushValue(L, arg0);
			LuaDLL.lua_pushinteger(L, arg1);
			LuaDLL.lua_pushinteger(L, arg2);
			return 3;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as GetScreenSafeArea: three unread arguments go in, and a Rect and two ints come
	/// out, taken from the Fix variant.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScreenSafeAreaFix(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetScreenSafeAreaFix");
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:GetScreenSafeAreaFix");
			UnityEngine.Rect arg0;
			int arg1;
			int arg2;
			Nirvana.DeviceTool.GetScreenSafeAreaFix(out arg0, out arg1, out arg2);
			ToLua.PushValue(L, arg0);
			LuaDLL.lua_pushinteger(L, arg1);
			LuaDLL.lua_pushinteger(L, arg2);
			return 3;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments and returns the float as one Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHomeSafeHeight(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetHomeSafeHeight");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetHomeSafeHeight");
			float o = Nirvana.DeviceTool.GetHomeSafeHeight();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments and returns one string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetObbFilePath(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetObbFilePath");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetObbFilePath");
			string o = Nirvana.DeviceTool.GetObbFilePath();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsEmulator(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsEmulator");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:IsEmulator");
			bool o = Nirvana.DeviceTool.IsEmulator();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike IsEmulator, this one takes one string argument and returns a string rather than a
	/// boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsEmulator2(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsEmulator2");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:IsEmulator2");
			string arg0 = ToLua.CheckString(L, 1);
			string o = Nirvana.DeviceTool.IsEmulator2(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAndroid64(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsAndroid64");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:IsAndroid64");
			bool o = Nirvana.DeviceTool.IsAndroid64();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RestartApplication(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:RestartApplication");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:RestartApplication");
			Nirvana.DeviceTool.RestartApplication();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one string argument and returns the bool result of Nirvana.DeviceTool.UpdateApk.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateApk(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:UpdateApk");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:UpdateApk");
			string arg0 = ToLua.CheckString(L, 1);
			bool o = Nirvana.DeviceTool.UpdateApk(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenWebView(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OpenWebView");
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:OpenWebView");
			string arg0 = ToLua.CheckString(L, 1);
			// The middle argument is truncated toward zero by the cast, so 2.9 arrives as 2. The
			// first and third arguments are read as strings.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg2 = ToLua.CheckString(L, 3);
			Nirvana.DeviceTool.OpenWebView(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			// Converts the C# exception into a Lua error, and its return value is what the
			// callback hands back to Lua.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
