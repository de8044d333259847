/*
 * Publishes the static WebGLChannelAgent to Lua as a static library named WebGLChannelAgent, with
 * nine functions and a read-only platSetting field. Each function wrapper checks the exact
 * argument count, calls the agent, pushes its result as a Lua boolean, string or number, and
 * returns how many values it left. Exceptions, including a wrong argument count, go to
 * toluaL_exception. The profiler sample in each wrapper closes right after the argument check,
 * before the agent call.
 */
using System;
using LuaInterface;

public class WebGLChannelAgentWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("WebGLChannelAgent");
		L.RegFunction("IsWeixin", IsWeixin);
		L.RegFunction("IsWeb", IsWeb);
		L.RegFunction("IsByteGame", IsByteGame);
		L.RegFunction("IsMgc", IsMgc);
		L.RegFunction("IsApp", IsApp);
		L.RegFunction("IsHwQuick", IsHwQuick);
		L.RegFunction("GetUserDataPath", GetUserDataPath);
		L.RegFunction("GetDevicePixelRatio", GetDevicePixelRatio);
		L.RegFunction("SetDevicePixelRatio", SetDevicePixelRatio);
		// A null setter makes platSetting read-only from Lua.
		L.RegVar("platSetting", get_platSetting, null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsWeixin(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsWeixin");
			// Static-library calls carry no self, so zero arguments are expected;
			// WebGLChannelAgent:IsWeixin() passes the library table as an argument and fails this
			// check.
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:IsWeixin");
			// On this build the agent answers false for every host check, so Lua receives false.
			bool o = WebGLChannelAgent.IsWeixin();
			LuaDLL.lua_pushboolean(L, o);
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
			bool o = WebGLChannelAgent.IsWeb();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsByteGame(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsByteGame");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:IsByteGame");
			bool o = WebGLChannelAgent.IsByteGame();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsMgc(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsMgc");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:IsMgc");
			bool o = WebGLChannelAgent.IsMgc();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsApp(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsApp");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:IsApp");
			bool o = WebGLChannelAgent.IsApp();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsHwQuick(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsHwQuick");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:IsHwQuick");
			bool o = WebGLChannelAgent.IsHwQuick();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUserDataPath(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetUserDataPath");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetUserDataPath");
			// Application.persistentDataPath, the per-user writable folder Unity provides.
			string o = WebGLChannelAgent.GetUserDataPath();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDevicePixelRatio(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetDevicePixelRatio");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetDevicePixelRatio");
			float o = WebGLChannelAgent.GetDevicePixelRatio();
			// The float is widened to a Lua number; the ratio is 1 until SetDevicePixelRatio
			// changes it.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDevicePixelRatio(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetDevicePixelRatio");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetDevicePixelRatio");
			// luaL_checknumber rejects non-numbers but accepts numeric strings such as "2"; the
			// result is narrowed from double to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			WebGLChannelAgent.SetDevicePixelRatio(arg0);
			// Nothing is pushed, so Lua receives no return value.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_platSetting(IntPtr L)
	{
		try
		{
			// The first read loads the setting from Resources, or creates an empty one, and later
			// reads return the same object.
			ToLua.Push(L, WebGLChannelAgent.platSetting);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
