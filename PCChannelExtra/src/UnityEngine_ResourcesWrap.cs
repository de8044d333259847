/*
 * Registers UnityEngine.Resources with Lua and exposes Load. Load takes a path string and a type
 * from Lua and pushes the loaded asset.
 */
using System;
using LuaInterface;

public class UnityEngine_ResourcesWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Resources), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegFunction("Load", Load);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:UnityEngine.Resources.Load");
			// The argument count and types are checked before loading. Any failure throws, and the
			// catch reports it to Lua.
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			Type arg1 = ToLua.CheckMonoType(L, 2);
			ToLua.Push(L, UnityEngine.Resources.Load(arg0, arg1));
			ToLuaProfile.AddProfileEndSample("l2c:UnityEngine.Resources.Load");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
