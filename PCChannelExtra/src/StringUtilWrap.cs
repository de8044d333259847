/*
 * Registers a plain StringUtil table in Lua, not a class, holding two string helpers; each takes
 * one string, calls the StringUtil method of the same name and pushes its single result.
 */
using System;
using LuaInterface;

public class StringUtilWrap
{
	public static void Register(LuaState L)
	{
		// BeginStaticLibs and EndStaticLibs bracket the registrations, so both functions land in
		// the StringUtil table and are called as StringUtil.GetCharacterCount(s).
		L.BeginStaticLibs("StringUtil");
		L.RegFunction("GetCharacterCount", new LuaCSFunction(GetCharacterCount));
		L.RegFunction("FromBase64String", new LuaCSFunction(FromBase64String));
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCharacterCount(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetCharacterCount");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetCharacterCount");
			string arg0 = ToLua.CheckString(L, 1);
			int o = StringUtil.GetCharacterCount(arg0);
			// The count is pushed as a Lua integer, and returning 1 tells Lua that one result was
			// pushed.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FromBase64String(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:FromBase64String");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:FromBase64String");
			string arg0 = ToLua.CheckString(L, 1);
			string o = StringUtil.FromBase64String(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
