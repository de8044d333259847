using System;
using LuaInterface;

public class ToluaCallWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ToluaCall), typeof(System.Object));
		L.RegFunction("New", _CreateToluaCall);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateToluaCall(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:New");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:New");
			ToluaCall o = new ToluaCall();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
