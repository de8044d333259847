/*
 * Binds OverrideOrderGroupMgr to Lua with Nirvana.Singleton<OverrideOrderGroupMgr> as its base
 * class, so members of that base type come through it and are not registered here. Four instance
 * methods are added. Each one expects the manager in argument 1, so Lua calls it with colon
 * syntax. Each checks the exact argument count, forwards to the C# method and returns no Lua
 * results.
 */
using System;
using LuaInterface;

public class OverrideOrderGroupMgrWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(OverrideOrderGroupMgr), typeof(Nirvana.Singleton<OverrideOrderGroupMgr>), null);
		L.RegFunction("OnGameStop", OnGameStop);
		L.RegFunction("SetGroupCanvasOrderInterval", SetGroupCanvasOrderInterval);
		L.RegFunction("SetIsUseNodeTreeOptimize", SetIsUseNodeTreeOptimize);
		L.RegFunction("Update", Update);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGameStop(IntPtr L)
	{
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:OnGameStop");
			// Unlike NodePrefabList.OnGameStop, this OnGameStop is an instance method, so exactly
			// one argument, the manager, is required.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:OnGameStop");
			OverrideOrderGroupMgr obj = (OverrideOrderGroupMgr)ToLua.CheckObject(L, 1, typeof(OverrideOrderGroupMgr));
			obj.OnGameStop();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGroupCanvasOrderInterval(IntPtr L)
	{
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:SetGroupCanvasOrderInterval");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetGroupCanvasOrderInterval");
			OverrideOrderGroupMgr obj = (OverrideOrderGroupMgr)ToLua.CheckObject(L, 1, typeof(OverrideOrderGroupMgr));
			// luaL_checknumber raises a Lua error for a non-number, and the int cast truncates, so
			// an interval of 10.5 is applied as 10.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetGroupCanvasOrderInterval(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsUseNodeTreeOptimize(IntPtr L)
	{
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsUseNodeTreeOptimize");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsUseNodeTreeOptimize");
			OverrideOrderGroupMgr obj = (OverrideOrderGroupMgr)ToLua.CheckObject(L, 1, typeof(OverrideOrderGroupMgr));
			// A non-boolean in slot 2 raises a Lua error rather than being coerced to true or
			// false.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetIsUseNodeTreeOptimize(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:Update");
			// Update is exposed for Lua to call with the manager as its only argument.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Update");
			OverrideOrderGroupMgr obj = (OverrideOrderGroupMgr)ToLua.CheckObject(L, 1, typeof(OverrideOrderGroupMgr));
			obj.Update();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

}
