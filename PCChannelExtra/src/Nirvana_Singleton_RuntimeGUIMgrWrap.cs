/*
 * Exposes the RuntimeGUIMgr singleton to Lua as a read-only Instance field on a class named
 * Singleton_RuntimeGUIMgr, whose base is plain object.
 */
using System;
using LuaInterface;

public class Nirvana_Singleton_RuntimeGUIMgrWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Nirvana.Singleton<RuntimeGUIMgr>), typeof(object), "Singleton_RuntimeGUIMgr");
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		// The getter returns one value, and any C# exception is turned into a Lua error.
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:get Nirvana.Singleton<RuntimeGUIMgr>.Instance");
			ToLua.PushObject(L, Nirvana.Singleton<RuntimeGUIMgr>.Instance);
			ToLuaProfile.AddProfileEndSample("l2c:get Nirvana.Singleton<RuntimeGUIMgr>.Instance");
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

}
