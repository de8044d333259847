/*
 * Registers Singleton<OverrideOrderGroupMgr> with Lua under the name
 * Singleton_OverrideOrderGroupMgr. Its read-only Instance property pushes the shared
 * OverrideOrderGroupMgr object.
 */
using LuaInterface;
using Nirvana;
using System;

public class Nirvana_Singleton_OverrideOrderGroupMgrWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Singleton<OverrideOrderGroupMgr>), typeof(object), "Singleton_OverrideOrderGroupMgr");
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Passing null as the setter leaves Instance readable but not assignable from Lua.
		L.RegVar("Instance", new LuaCSFunction(Nirvana_Singleton_OverrideOrderGroupMgrWrap.get_Instance), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get Nirvana.Singleton<OverrideOrderGroupMgr>.Instance");
			// The object is pushed typed as OverrideOrderGroupMgr rather than as the Singleton
			// base.
			ToLua.PushSealed<OverrideOrderGroupMgr>(L, Singleton<OverrideOrderGroupMgr>.Instance);
			ToLuaProfile.AddProfileEndSample("l2c:get Nirvana.Singleton<OverrideOrderGroupMgr>.Instance");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
