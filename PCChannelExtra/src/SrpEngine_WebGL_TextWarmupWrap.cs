/*
 * Exposes the static TextWarmup API to Lua. It has the same method shape as the shader warmup
 * binding, plus a completion query and the static waitList field. Method callbacks read their
 * arguments from slot 1 with no receiver. StartWarmup chooses its overload by argument count, and
 * IsAllWamupComplete pushes a boolean while the other methods push nothing. Lua reads of waitList
 * go through get_waitList and Lua assignments go through set_waitList. System.Collections.Generic
 * is imported for the List type used in the setter.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class SrpEngine_WebGL_TextWarmupWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SrpEngine.WebGL.TextWarmup), typeof(System.Object));
		L.RegFunction("Initialize", new LuaCSFunction(Initialize));
		L.RegFunction("Clear", new LuaCSFunction(Clear));
		L.RegFunction("StartWarmup", new LuaCSFunction(StartWarmup));
		L.RegFunction("StopWarmup", new LuaCSFunction(StopWarmup));
		L.RegFunction("WamrupAll", new LuaCSFunction(WamrupAll));
		L.RegFunction("IsAllWamupComplete", new LuaCSFunction(IsAllWamupComplete));
		L.RegFunction("Update", new LuaCSFunction(Update));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar binds both reading and assigning the Lua field waitList to this getter and setter
		// pair.
		L.RegVar("waitList", new LuaCSFunction(get_waitList), new LuaCSFunction(set_waitList));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Initialize");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Initialize");
			// The AssetBundle at slot 1 is type-checked before it is passed to Initialize.
			UnityEngine.AssetBundle arg0 = (UnityEngine.AssetBundle)ToLua.CheckObject<UnityEngine.AssetBundle>(L, 1);
			SrpEngine.WebGL.TextWarmup.Initialize(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Clear");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:Clear");
			SrpEngine.WebGL.TextWarmup.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartWarmup(IntPtr L)
	{
		try
		{
			// The argument count picks the overload: 0 calls StartWarmup(), 1 calls
			// StartWarmup(float) and 2 calls StartWarmup(float, float).
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				SrpEngine.WebGL.TextWarmup.StartWarmup();
				return 0;
			}
			else if (count == 1)
			{
				System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
				SrpEngine.WebGL.TextWarmup.StartWarmup(arg0);
				return 0;
			}
			else if (count == 2)
			{
				// For example, StartWarmup(1, 0.25) passes 1f and 0.25f after narrowing from
				// double.
				System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				SrpEngine.WebGL.TextWarmup.StartWarmup(arg0, arg1);
				return 0;
			}
			// Any other count raises a Lua error that names the method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: SrpEngine.WebGL.TextWarmup.StartWarmup");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopWarmup(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StopWarmup");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:StopWarmup");
			SrpEngine.WebGL.TextWarmup.StopWarmup();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int WamrupAll(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:WamrupAll");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:WamrupAll");
			// The Lua function is wrapped as an Action and passed to WamrupAll.
			Action arg0 = (Action)ToLua.CheckDelegate<System.Action>(L, 1);
			SrpEngine.WebGL.TextWarmup.WamrupAll(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsAllWamupComplete(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsAllWamupComplete");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:IsAllWamupComplete");
			System.Boolean o = SrpEngine.WebGL.TextWarmup.IsAllWamupComplete();
			// The bool result goes back as a Lua boolean; returning 1 reports one value on the
			// stack.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Update");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:Update");
			SrpEngine.WebGL.TextWarmup.Update();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_waitList(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get SrpEngine.WebGL.TextWarmup.waitList");
			// Pushes the current static list to Lua; the getter returns that one value and does no
			// argument check.
			ToLua.PushSealed(L, SrpEngine.WebGL.TextWarmup.waitList);
			ToLuaProfile.AddProfileEndSample("l2c:get SrpEngine.WebGL.TextWarmup.waitList");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_waitList(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set SrpEngine.WebGL.TextWarmup waitList");
			// The assigned value is read from slot 2 and slot 1 is not read. CheckObject raises a
			// Lua error when the value is not a List of WarmupItem. No argument-count check runs
			// in the setter.
			SrpEngine.WebGL.TextWarmup.waitList = (List<SrpEngine.WebGL.TextWarmup.WarmupItem>)ToLua.CheckObject(L, 2, typeof(List<SrpEngine.WebGL.TextWarmup.WarmupItem>));
			ToLuaProfile.AddProfileEndSample("l2c:set SrpEngine.WebGL.TextWarmup waitList");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
