/*
 * Binds FPSSampler to Lua with read-write SamplePeriod and ThresholdDeltaTime floats and an
 * FPSEvent that Lua can only subscribe to or unsubscribe from. The float accessors read the
 * instance from slot 1 and the new value from slot 2. For the event, the getter hands Lua an
 * EventObject typed as Action<int>. The setter accepts only an EventObject userdata and, depending
 * on its op field, adds or removes the delegate it carries on the instance.
 */
using System;
using LuaInterface;
using UnityEngine;

public class FPSSamplerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FPSSampler), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("SamplePeriod", get_SamplePeriod, set_SamplePeriod);
		L.RegVar("ThresholdDeltaTime", get_ThresholdDeltaTime, set_ThresholdDeltaTime);
		L.RegVar("FPSEvent", get_FPSEvent, set_FPSEvent);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SamplePeriod(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get FPSSampler.SamplePeriod");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			float ret = ((FPSSampler)o).SamplePeriod;
			LuaDLL.lua_pushnumber(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get FPSSampler.SamplePeriod");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SamplePeriod on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ThresholdDeltaTime(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get FPSSampler.ThresholdDeltaTime");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			float ret = ((FPSSampler)o).ThresholdDeltaTime;
			LuaDLL.lua_pushnumber(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get FPSSampler.ThresholdDeltaTime");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ThresholdDeltaTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FPSEvent(IntPtr L)
	{
		// The instance is never read here. Each call returns a new EventObject carrying only the
		// delegate type, so Lua cannot inspect which handlers are attached.
		ToLuaProfile.AddProfileBeginSample("l2c:getevent FPSEvent");
		EventObject ret = new EventObject(typeof(System.Action<int>));
		ToLua.Push(L, ret);
		ToLuaProfile.AddProfileEndSample("l2c:getevent FPSEvent");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SamplePeriod(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set FPSSampler SamplePeriod");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			FPSSampler obj = (FPSSampler)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SamplePeriod = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set FPSSampler SamplePeriod");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SamplePeriod on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ThresholdDeltaTime(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set FPSSampler ThresholdDeltaTime");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			FPSSampler obj = (FPSSampler)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.ThresholdDeltaTime = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set FPSSampler ThresholdDeltaTime");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ThresholdDeltaTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FPSEvent(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:setevent FPSEvent");
			// Unlike the property setters, the target is type-checked directly; a non-FPSSampler
			// raises an error through the catch below.
			FPSSampler obj = (FPSSampler)ToLua.CheckObject(L, 1, typeof(FPSSampler));
			EventObject arg1 = null;

			// A bare function, nil, number or other non-userdata is rejected with a Lua error, so
			// plain assignment can never replace the event's handler list.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg1 = (EventObject)ToLua.ToObject(L, 2);
				ToLua.IsNull(arg1);
			}
			else
			{
				ToLuaProfile.AddProfileEndSample("l2c:setevent FPSEvent");
				return LuaDLL.luaL_throw(L, "The event 'FPSSampler.FPSEvent' can only appear on the left hand side of += or -= when used outside of the type 'FPSSampler'");
			}

			// An EventObject whose op is neither Add nor Sub falls through and changes nothing.
			if (arg1.op == EventOp.Add)
			{
				// The cast expects func to hold an Action<int>. Any other delegate type throws
				// InvalidCastException, which the catch turns into a Lua error.
				System.Action<int> ev = (System.Action<int>)arg1.func;
				obj.FPSEvent += ev;
			}
			else if (arg1.op == EventOp.Sub)
			{
				System.Action<int> ev = (System.Action<int>)arg1.func;
				obj.FPSEvent -= ev;
			}

			ToLuaProfile.AddProfileEndSample("l2c:setevent FPSEvent");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
