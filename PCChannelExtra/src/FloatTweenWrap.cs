/*
 * Binds FloatTween to Lua with read-write speed, distance and is_hor members. distance and is_hor
 * belong to each instance. speed is a static integer shared by all FloatTweens, so its accessors
 * ignore the indexed object, and assigning it through one instance changes it for every instance.
 */
using System;
using LuaInterface;
using UnityEngine;

public class FloatTweenWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FloatTween), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("speed", get_speed, set_speed);
		L.RegVar("distance", get_distance, set_distance);
		L.RegVar("is_hor", get_is_hor, set_is_hor);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_speed(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get FloatTween.speed");
			// Pushed as a Lua integer straight from the static field; no object is taken from slot
			// 1.
			LuaDLL.lua_pushinteger(L, FloatTween.speed);
			ToLuaProfile.AddProfileEndSample("l2c:get FloatTween.speed");
			return 1;
		}
		catch (Exception e)
		{
			// No object is involved, so the error path has no nil-index message.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_distance(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get FloatTween.distance");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			float ret = ((FloatTween)o).distance;
			LuaDLL.lua_pushnumber(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get FloatTween.distance");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index distance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_is_hor(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get FloatTween.is_hor");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			bool ret = ((FloatTween)o).is_hor;
			LuaDLL.lua_pushboolean(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get FloatTween.is_hor");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index is_hor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_speed(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set FloatTween speed");
			// The value is taken from slot 2 because Lua still passes the indexed object in slot
			// 1, which is unused here. The int cast truncates toward zero, so 2.9 becomes 2 and
			// -2.9 becomes -2.
			FloatTween.speed = (int)LuaDLL.luaL_checknumber(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:set FloatTween speed");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_distance(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set FloatTween distance");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			FloatTween obj = (FloatTween)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.distance = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set FloatTween distance");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index distance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_is_hor(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set FloatTween is_hor");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			FloatTween obj = (FloatTween)o;
			// Slot 2 must be a Lua boolean; the flag is stored per instance.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.is_hor = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set FloatTween is_hor");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index is_hor on a nil value");
		}
	}
}
