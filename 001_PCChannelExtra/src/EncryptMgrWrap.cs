using System;
using LuaInterface;

public class EncryptMgrWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EncryptMgr), typeof(System.Object));
		L.RegFunction("New", _CreateEncryptMgr);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateEncryptMgr(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:New");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:New");
			EncryptMgr o = new EncryptMgr();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
