using System;
using LuaInterface;

public class LuaUInt64Wrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaUInt64), typeof(System.Object));
		L.RegFunction("New", _CreateLuaUInt64);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaUInt64(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:New");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:New");
			LuaUInt64 o = new LuaUInt64();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
