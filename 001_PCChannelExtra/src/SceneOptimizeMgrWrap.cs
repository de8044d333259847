using System;
using LuaInterface;

public class SceneOptimizeMgrWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SceneOptimizeMgr), typeof(System.Object));
		L.RegFunction("New", _CreateSceneOptimizeMgr);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSceneOptimizeMgr(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:New");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:New");
			SceneOptimizeMgr o = new SceneOptimizeMgr();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
