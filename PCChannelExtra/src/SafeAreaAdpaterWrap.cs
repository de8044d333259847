/*
 * Exposes two static members of the SafeAreaAdpater MonoBehaviour to Lua. Bind takes a GameObject
 * and pushes the adapter it returns back to Lua. IsHasSafeArea takes no arguments and pushes a
 * boolean.
 */
using System;
using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;

public class SafeAreaAdpaterWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SafeAreaAdpater), typeof(MonoBehaviour));
		L.RegFunction("Bind", Bind);
		L.RegFunction("IsHasSafeArea", IsHasSafeArea);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Bind(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Bind");
			// Bind is static, so the single slot holds the GameObject rather than an instance.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Bind");
			GameObject arg0 = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			SafeAreaAdpater o = SafeAreaAdpater.Bind(arg0);
			// The adapter returned by SafeAreaAdpater.Bind is pushed as the single Lua result.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsHasSafeArea(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsHasSafeArea");
			// No arguments are accepted, and the result is pushed as a Lua boolean.
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:IsHasSafeArea");
			bool o = SafeAreaAdpater.IsHasSafeArea();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
