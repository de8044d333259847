/*
 * Exposes the static browser helpers of WebGLJSUtility to Lua through tolua. Register binds each
 * Lua name to a callback, and every callback follows the same steps. It checks the exact argument
 * count, converts each argument from the Lua stack, and calls the C# method. It then pushes any
 * return value and reports the number of results pushed. The callbacks return 0 for void methods
 * and 1 for GetDevicePixelRatio and GetPlatformName. A thrown C# exception is caught and raised in
 * Lua as an error, so a failure reaches the Lua caller instead of crashing the native side.
 */
using System;
using LuaInterface;

public class WebGLJSUtilityWrap
{
	public static void Register(LuaState L)
	{
		// The class table is created under the type's name, and the registrations must sit between
		// BeginClass and EndClass.
		L.BeginClass(typeof(WebGLJSUtility), typeof(System.Object));
		L.RegFunction("WebJS_SetDevicePixelRatio", WebJS_SetDevicePixelRatio);
		L.RegFunction("WebJS_GetDevicePixelRatio", WebJS_GetDevicePixelRatio);
		L.RegFunction("WebJS_OpenConsole", WebJS_OpenConsole);
		L.RegFunction("WebJS_OpenProfileGLRenderInfo", WebJS_OpenProfileGLRenderInfo);
		L.RegFunction("WebJS_StopProfileGLRenderInfo", WebJS_StopProfileGLRenderInfo);
		L.RegFunction("WebJS_StartAutoTriggerGC", WebJS_StartAutoTriggerGC);
		L.RegFunction("WebJS_GC", WebJS_GC);
		L.RegFunction("WebJS_StartProfileFrameDebug", WebJS_StartProfileFrameDebug);
		L.RegFunction("WebJS_StopProfileFrameDebug", WebJS_StopProfileFrameDebug);
		L.RegFunction("WebJS_AddProfileFrameTag", WebJS_AddProfileFrameTag);
		L.RegFunction("GetPlatformName", GetPlatformName);
		// __tostring lets Lua print the class table through its C# string form.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua code call this static method in an ahead-of-time build.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WebJS_SetDevicePixelRatio(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:WebJS_SetDevicePixelRatio");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:WebJS_SetDevicePixelRatio");
			// The Lua number arrives as a double and is narrowed to float, so very precise ratios
			// lose digits.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			WebGLJSUtility.WebJS_SetDevicePixelRatio(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WebJS_GetDevicePixelRatio(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:WebJS_GetDevicePixelRatio");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:WebJS_GetDevicePixelRatio");
			// The float result is widened back to a Lua number before pushing, so Lua sees one
			// numeric result.
			float o = WebGLJSUtility.WebJS_GetDevicePixelRatio();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WebJS_OpenConsole(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:WebJS_OpenConsole");
			// A call that passes any argument is rejected, even though the argument would be
			// ignored.
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:WebJS_OpenConsole");
			WebGLJSUtility.WebJS_OpenConsole();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WebJS_OpenProfileGLRenderInfo(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:WebJS_OpenProfileGLRenderInfo");
			// Open and Stop are separate entry points, so Lua must pair them itself.
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:WebJS_OpenProfileGLRenderInfo");
			WebGLJSUtility.WebJS_OpenProfileGLRenderInfo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WebJS_StopProfileGLRenderInfo(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:WebJS_StopProfileGLRenderInfo");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:WebJS_StopProfileGLRenderInfo");
			WebGLJSUtility.WebJS_StopProfileGLRenderInfo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WebJS_StartAutoTriggerGC(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:WebJS_StartAutoTriggerGC");
			// No argument is taken, so any GC setting must come from the C# side.
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:WebJS_StartAutoTriggerGC");
			WebGLJSUtility.WebJS_StartAutoTriggerGC();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WebJS_GC(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:WebJS_GC");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:WebJS_GC");
			// The Lua number is truncated to int before the call, so 2.7 is passed as 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			WebGLJSUtility.WebJS_GC(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WebJS_StartProfileFrameDebug(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:WebJS_StartProfileFrameDebug");
			// Lua is expected to end the session with WebJS_StopProfileFrameDebug.
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:WebJS_StartProfileFrameDebug");
			WebGLJSUtility.WebJS_StartProfileFrameDebug();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WebJS_StopProfileFrameDebug(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:WebJS_StopProfileFrameDebug");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:WebJS_StopProfileFrameDebug");
			WebGLJSUtility.WebJS_StopProfileFrameDebug();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WebJS_AddProfileFrameTag(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:WebJS_AddProfileFrameTag");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:WebJS_AddProfileFrameTag");
			// The tag is truncated to int, so Lua should pass whole numbers to avoid two tags
			// collapsing into one, such as 5.2 and 5.9 both becoming 5.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			WebGLJSUtility.WebJS_AddProfileFrameTag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlatformName(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetPlatformName");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetPlatformName");
			// The returned string is pushed as the single Lua result.
			string o = WebGLJSUtility.GetPlatformName();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
