using System;
using LuaInterface;

public class IosAuditMgrWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(IosAuditMgr), typeof(System.Object));
		L.RegFunction("New", _CreateIosAuditMgr);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateIosAuditMgr(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:New");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:New");
			IosAuditMgr o = new IosAuditMgr();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
