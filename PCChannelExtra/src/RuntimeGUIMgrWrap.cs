/*
 * Exposes four instance methods of RuntimeGUIMgr to Lua. The class is registered with
 * Singleton<RuntimeGUIMgr> as its base type. Every method expects the manager at slot 1, so Lua
 * calls them with colon syntax. IsGUIOpening, GetGameSpeed and GetLicenseChecked each push one
 * result; OnLoadObject returns nothing.
 */
using System;
using LuaInterface;
using Nirvana;
using UnityEngine;
using Object = UnityEngine.Object;

public class RuntimeGUIMgrWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(RuntimeGUIMgr), typeof(Singleton<RuntimeGUIMgr>));
		L.RegFunction("IsGUIOpening", IsGUIOpening);
		L.RegFunction("GetGameSpeed", GetGameSpeed);
		L.RegFunction("OnLoadObject", OnLoadObject);
		L.RegFunction("GetLicenseChecked", GetLicenseChecked);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsGUIOpening(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsGUIOpening");
			// A count of 1 is only the manager itself, so the call must be mgr:IsGUIOpening() with
			// no extra arguments.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:IsGUIOpening");
			RuntimeGUIMgr obj = (RuntimeGUIMgr)ToLua.CheckObject<RuntimeGUIMgr>(L, 1);
			bool o = obj.IsGUIOpening();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameSpeed(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetGameSpeed");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetGameSpeed");
			RuntimeGUIMgr obj = (RuntimeGUIMgr)ToLua.CheckObject<RuntimeGUIMgr>(L, 1);
			int o = obj.GetGameSpeed();
			// The speed reaches Lua as an integer, not a float.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLoadObject(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnLoadObject");
			// Four slots are needed: the manager, two strings, and a Unity object, passed to
			// OnLoadObject in that order.
			ToLua.CheckArgsCount(L, 4);
			ToLuaProfile.AddProfileEndSample("l2c:OnLoadObject");
			RuntimeGUIMgr obj = (RuntimeGUIMgr)ToLua.CheckObject<RuntimeGUIMgr>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			UnityEngine.Object arg2 = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 4);
			obj.OnLoadObject(arg0,arg1,arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLicenseChecked(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetLicenseChecked");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetLicenseChecked");
			// The manager comes from slot 1 as in the other methods, and the result is pushed as a
			// Lua boolean.
			RuntimeGUIMgr obj = (RuntimeGUIMgr)ToLua.CheckObject<RuntimeGUIMgr>(L, 1);
			bool o = obj.GetLicenseChecked();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
