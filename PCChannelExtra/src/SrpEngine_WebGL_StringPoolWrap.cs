/*
 * Exposes StringPool.LuaStringToId to Lua. It reads one string from slot 1, passes it to the
 * static C# method and pushes the resulting int back as the single return value.
 */
using System;
using LuaInterface;

public class SrpEngine_WebGL_StringPoolWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SrpEngine.WebGL.StringPool), typeof(System.Object));
		L.RegFunction("LuaStringToId", new LuaCSFunction(LuaStringToId));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaStringToId(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:LuaStringToId");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:LuaStringToId");
			System.String arg0 = ToLua.CheckString(L, 1);
			System.Int32 o = SrpEngine.WebGL.StringPool.LuaStringToId(arg0);
			// Pushes the id as a Lua integer; returning 1 tells Lua that one result is on the
			// stack.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
