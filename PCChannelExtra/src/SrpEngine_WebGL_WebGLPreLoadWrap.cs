/*
 * Exposes the static entry points of WebGLPreLoad to Lua. Initialize, OnGameStop and Update take
 * no arguments and return nothing. LoadAsset and LoadAttachAsset accept a varying number of
 * arguments and fill in defaults for the ones left off. Since every bound method is static, Lua
 * calls them with dot syntax and slot 1 holds the first real parameter, not an instance. Each
 * wrapper catches exceptions and hands them to toluaL_exception so they become Lua errors.
 */
using System;
using LuaInterface;

public class SrpEngine_WebGL_WebGLPreLoadWrap
{
	/// <summary>
	/// Registers the five static methods plus __tostring between BeginClass and EndClass, with
	/// object given as the base type.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SrpEngine.WebGL.WebGLPreLoad), typeof(object), null);
		L.RegFunction("Initialize", new LuaCSFunction(SrpEngine_WebGL_WebGLPreLoadWrap.Initialize));
		L.RegFunction("OnGameStop", new LuaCSFunction(SrpEngine_WebGL_WebGLPreLoadWrap.OnGameStop));
		L.RegFunction("LoadAsset", new LuaCSFunction(SrpEngine_WebGL_WebGLPreLoadWrap.LoadAsset));
		L.RegFunction("LoadAttachAsset", new LuaCSFunction(SrpEngine_WebGL_WebGLPreLoadWrap.LoadAttachAsset));
		L.RegFunction("Update", new LuaCSFunction(SrpEngine_WebGL_WebGLPreLoadWrap.Update));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// Checks that Lua passed no arguments, then calls WebGLPreLoad.Initialize. It returns 0
	/// results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Initialize(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Initialize");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:Initialize");
			SrpEngine.WebGL.WebGLPreLoad.Initialize();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	/// <summary>
	/// Same shape as Initialize, forwarding to WebGLPreLoad.OnGameStop with no arguments and no
	/// results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnGameStop(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnGameStop");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:OnGameStop");
			SrpEngine.WebGL.WebGLPreLoad.OnGameStop();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	/// <summary>
	/// Dispatches on the argument count from lua_gettop. With 5 arguments, overrideTriggerCountDown
	/// defaults to 5 and monoCompatible to true. With 6, the sixth is the countdown and
	/// monoCompatible is still true. With 7, both come from Lua. So LoadAsset(url, name, T, cb, p)
	/// behaves like LoadAsset(url, name, T, cb, p, 5, true). Any other count, such as 4 or 8,
	/// raises the invalid-arguments error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadAsset(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 5)
			{
				string bundleUrl = ToLua.CheckString(L, 1);
				string assetName = ToLua.CheckString(L, 2);
				// CheckMonoType expects a Type value from Lua in slot 3, naming the asset type to
				// load.
				Type type = ToLua.CheckMonoType(L, 3);
				Action onCompleted = (Action)ToLua.CheckDelegate<Action>(L, 4);
				// The priority enum arrives as a boxed object and is unboxed by the cast.
				// CheckObject rejects values that are not of that enum type.
				SrpEngine.WebGL.WebGLLoadUtility.LoadPriority priority = (SrpEngine.WebGL.WebGLLoadUtility.LoadPriority)ToLua.CheckObject(L, 5, typeof(SrpEngine.WebGL.WebGLLoadUtility.LoadPriority));
				SrpEngine.WebGL.WebGLPreLoad.LoadAsset(bundleUrl, assetName, type, onCompleted, priority, 5, true);
				result = 0;
			}
			else if (num == 6)
			{
				string bundleUrl2 = ToLua.CheckString(L, 1);
				string assetName2 = ToLua.CheckString(L, 2);
				Type type2 = ToLua.CheckMonoType(L, 3);
				Action onCompleted2 = (Action)ToLua.CheckDelegate<Action>(L, 4);
				SrpEngine.WebGL.WebGLLoadUtility.LoadPriority priority2 = (SrpEngine.WebGL.WebGLLoadUtility.LoadPriority)ToLua.CheckObject(L, 5, typeof(SrpEngine.WebGL.WebGLLoadUtility.LoadPriority));
				// luaL_checknumber yields a double, and the cast to int truncates toward zero, so
				// 2.9 becomes 2 and -1.5 becomes -1.
				int overrideTriggerCountDown = (int)LuaDLL.luaL_checknumber(L, 6);
				SrpEngine.WebGL.WebGLPreLoad.LoadAsset(bundleUrl2, assetName2, type2, onCompleted2, priority2, overrideTriggerCountDown, true);
				result = 0;
			}
			else if (num == 7)
			{
				string bundleUrl3 = ToLua.CheckString(L, 1);
				string assetName3 = ToLua.CheckString(L, 2);
				Type type3 = ToLua.CheckMonoType(L, 3);
				Action onCompleted3 = (Action)ToLua.CheckDelegate<Action>(L, 4);
				SrpEngine.WebGL.WebGLLoadUtility.LoadPriority priority3 = (SrpEngine.WebGL.WebGLLoadUtility.LoadPriority)ToLua.CheckObject(L, 5, typeof(SrpEngine.WebGL.WebGLLoadUtility.LoadPriority));
				int overrideTriggerCountDown2 = (int)LuaDLL.luaL_checknumber(L, 6);
				bool monoCompatible = LuaDLL.luaL_checkboolean(L, 7);
				SrpEngine.WebGL.WebGLPreLoad.LoadAsset(bundleUrl3, assetName3, type3, onCompleted3, priority3, overrideTriggerCountDown2, monoCompatible);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: SrpEngine.WebGL.WebGLPreLoad.LoadAsset");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	/// <summary>
	/// Uses the same count-based dispatch as LoadAsset. Three arguments use a countdown of 5, four
	/// take the countdown from slot 4, and any other count raises an invalid-arguments error. Slot
	/// 1 must hold a GameObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadAttachAsset(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UnityEngine.GameObject go = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				Action onCompleted = (Action)ToLua.CheckDelegate<Action>(L, 2);
				SrpEngine.WebGL.WebGLLoadUtility.LoadPriority priority = (SrpEngine.WebGL.WebGLLoadUtility.LoadPriority)ToLua.CheckObject(L, 3, typeof(SrpEngine.WebGL.WebGLLoadUtility.LoadPriority));
				SrpEngine.WebGL.WebGLPreLoad.LoadAttachAsset(go, onCompleted, priority, 5);
				result = 0;
			}
			else if (num == 4)
			{
				UnityEngine.GameObject go2 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				Action onCompleted2 = (Action)ToLua.CheckDelegate<Action>(L, 2);
				SrpEngine.WebGL.WebGLLoadUtility.LoadPriority priority2 = (SrpEngine.WebGL.WebGLLoadUtility.LoadPriority)ToLua.CheckObject(L, 3, typeof(SrpEngine.WebGL.WebGLLoadUtility.LoadPriority));
				int overrideTriggerCountDown = (int)LuaDLL.luaL_checknumber(L, 4);
				SrpEngine.WebGL.WebGLPreLoad.LoadAttachAsset(go2, onCompleted2, priority2, overrideTriggerCountDown);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: SrpEngine.WebGL.WebGLPreLoad.LoadAttachAsset");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards one Update call to WebGLPreLoad with no arguments. How often it runs depends
	/// entirely on the Lua code that calls it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Update");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:Update");
			SrpEngine.WebGL.WebGLPreLoad.Update();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
}
