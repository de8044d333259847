/// <summary>
/// Gives Lua access to the shared MaterialMgr singleton as a static Instance property on a class
/// table. That table is named Singleton_MaterialMgr, the explicit name passed to BeginClass for
/// this closed generic type.
/// </summary>
public class SrpEngine_Singleton_MaterialMgrWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(SrpEngine.Singleton<MaterialMgr>), typeof(object), "Singleton_MaterialMgr");
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Passing null as the setter leaves Instance with only a getter on the Lua side.
		L.RegVar("Instance", new LuaInterface.LuaCSFunction(get_Instance), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Instance(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get SrpEngine.Singleton<MaterialMgr>.Instance");

			// Pushes the current instance as the single returned value.
			LuaInterface.ToLua.PushObject(L, SrpEngine.Singleton<MaterialMgr>.Instance);
			ToLuaProfile.AddProfileEndSample("l2c:get SrpEngine.Singleton<MaterialMgr>.Instance");

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
