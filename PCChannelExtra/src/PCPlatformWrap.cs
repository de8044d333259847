/*
 * Exposes three static PCPlatform methods to Lua under a class table whose base is System.Object,
 * and Register must run on the LuaState before any script calls them. Each callback rejects a
 * wrong Lua argument count, reads its arguments off the Lua stack, calls the C# method and pushes
 * any result. An exception thrown along the way is turned into a Lua error by toluaL_exception.
 */
using System;
using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;

public class PCPlatformWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PCPlatform), typeof(System.Object));
		L.RegFunction("ThunderStartGameReport", ThunderStartGameReport);
		L.RegFunction("ThunderEventReport", ThunderEventReport);
		L.RegFunction("GetDesktopPath", GetDesktopPath);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ThunderStartGameReport(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ThunderStartGameReport");
			// No arguments are accepted, so any argument count other than zero is rejected before
			// PCPlatform is called.
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:ThunderStartGameReport");
			PCPlatform.ThunderStartGameReport();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ThunderEventReport(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ThunderEventReport");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:ThunderEventReport");
			// The int cast truncates the Lua number toward zero, so an event id of 3.7 arrives as
			// 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			PCPlatform.ThunderEventReport(arg0,arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDesktopPath(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetDesktopPath");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetDesktopPath");
			string o = PCPlatform.GetDesktopPath();
			LuaDLL.lua_pushstring(L, o);
			// Returning 1 tells Lua that one value, the pushed path string, is the call's result.
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
