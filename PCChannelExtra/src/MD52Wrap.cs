/*
 * Exposes MD52.GetMD5 to Lua as a static library named MD52; Register must run on the LuaState
 * before scripts call it, and each call requires exactly one string argument and returns one
 * string.
 */
using System;
using Nirvana;
using UnityEngine;

public class MD52Wrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("MD52");
		L.RegFunction("GetMD5", new LuaInterface.LuaCSFunction(GetMD5));
		L.EndStaticLibs();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetMD5(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetMD5");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetMD5");
			string ret = MD52.GetMD5(LuaInterface.ToLua.CheckString(L, 1));
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
