/*
 * Exposes four read-only fields of the finger base class to Lua. Each getter reads self from stack
 * slot 1, casts it and pushes one value back. The Gesture binding uses this class as its base.
 */
using System;
using LuaInterface;

public class HedgehogTeam_EasyTouch_BaseFingerWrap
{
	public static void Register(LuaState L)
	{
		// The base is System.Object, and each RegVar passes a null setter, so Lua can read these
		// four fields but not assign them.
		L.BeginClass(typeof(HedgehogTeam.EasyTouch.BaseFinger), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("fingerIndex", get_fingerIndex, null);
		L.RegVar("startPosition", get_startPosition, null);
		L.RegVar("position", get_position, null);
		L.RegVar("deltaPosition", get_deltaPosition, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fingerIndex(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get HedgehogTeam.EasyTouch.BaseFinger.fingerIndex");
			// ToObject does no type check here. A wrong type fails at the cast, and a nil self
			// leaves o null; toluaL_exception is given o so that case can report the nil-index
			// message.
			o = ToLua.ToObject(L, 1);
			int ret = ((HedgehogTeam.EasyTouch.BaseFinger)o).fingerIndex;
			// fingerIndex is pushed as a Lua integer. The three Vector2 fields below go through
			// ToLua.Push, which converts them to Lua vectors.
			LuaDLL.lua_pushinteger(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get HedgehogTeam.EasyTouch.BaseFinger.fingerIndex");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fingerIndex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startPosition(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get HedgehogTeam.EasyTouch.BaseFinger.startPosition");
			o = ToLua.ToObject(L, 1);
			UnityEngine.Vector2 ret = ((HedgehogTeam.EasyTouch.BaseFinger)o).startPosition;
			ToLua.Push(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get HedgehogTeam.EasyTouch.BaseFinger.startPosition");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_position(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get HedgehogTeam.EasyTouch.BaseFinger.position");
			o = ToLua.ToObject(L, 1);
			UnityEngine.Vector2 ret = ((HedgehogTeam.EasyTouch.BaseFinger)o).position;
			ToLua.Push(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get HedgehogTeam.EasyTouch.BaseFinger.position");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deltaPosition(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get HedgehogTeam.EasyTouch.BaseFinger.deltaPosition");
			o = ToLua.ToObject(L, 1);
			UnityEngine.Vector2 ret = ((HedgehogTeam.EasyTouch.BaseFinger)o).deltaPosition;
			ToLua.Push(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get HedgehogTeam.EasyTouch.BaseFinger.deltaPosition");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index deltaPosition on a nil value");
		}
	}
}
