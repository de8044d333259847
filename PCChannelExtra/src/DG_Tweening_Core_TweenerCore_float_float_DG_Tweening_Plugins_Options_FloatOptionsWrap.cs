/*
 * Binds DOTween's TweenerCore<float, float, FloatOptions> into Lua in the same way, exposing
 * startValue, endValue, getter and setter as Lua fields. Unlike the Quaternion wrapper, start and
 * end values cross the boundary as plain Lua numbers rather than as wrapped structs. The getter
 * and setter fields carry DOGetter<float> and DOSetter<float> delegates. As before, every callback
 * takes the tween from stack slot 1 and returns 1 after a read or 0 after a write.
 */
using LuaInterface;
using System;

public class DG_Tweening_Core_TweenerCore_float_float_DG_Tweening_Plugins_Options_FloatOptionsWrap
{
	public static void Register(LuaState L)
	{
		// Tweener is again the registered base type, and the flattened string is the class name
		// visible from Lua.
		L.BeginClass(typeof(DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>), typeof(DG.Tweening.Tweener), "TweenerCore_float_float_DG_Tweening_Plugins_Options_FloatOptions");
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("startValue", get_startValue, set_startValue);
		L.RegVar("endValue", get_endValue, set_endValue);
		L.RegVar("getter", get_getter, set_getter);
		L.RegVar("setter", get_setter, set_setter);
		L.EndClass();
	}

	/// <summary>
	/// Reads the tween in slot 1 and pushes its startValue as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startValue(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get DG.Tweening.Core.TweenerCore<float,float,DG.Tweening.Plugins.Options.FloatOptions>.startValue");

			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			float ret = ((DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>)o).startValue;
			// The float is widened to Lua's number type, so the value reaches Lua unchanged.
			LuaDLL.lua_pushnumber(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get DG.Tweening.Core.TweenerCore<float,float,DG.Tweening.Plugins.Options.FloatOptions>.startValue");
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_endValue(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get DG.Tweening.Core.TweenerCore<float,float,DG.Tweening.Plugins.Options.FloatOptions>.endValue");

			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			float ret = ((DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>)o).endValue;
			LuaDLL.lua_pushnumber(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get DG.Tweening.Core.TweenerCore<float,float,DG.Tweening.Plugins.Options.FloatOptions>.endValue");
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValue on a nil value");
		}
	}

	/// <summary>
	/// Pushes the DOGetter&lt;float&gt; delegate object, so Lua receives a callable wrapper, not a
	/// number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_getter(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get DG.Tweening.Core.TweenerCore<float,float,DG.Tweening.Plugins.Options.FloatOptions>.getter");

			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			DG.Tweening.Core.DOGetter<float> ret = ((DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>)o).getter;
			ToLua.Push(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get DG.Tweening.Core.TweenerCore<float,float,DG.Tweening.Plugins.Options.FloatOptions>.getter");
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index getter on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_setter(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get DG.Tweening.Core.TweenerCore<float,float,DG.Tweening.Plugins.Options.FloatOptions>.setter");

			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			DG.Tweening.Core.DOSetter<float> ret = ((DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>)o).setter;
			ToLua.Push(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get DG.Tweening.Core.TweenerCore<float,float,DG.Tweening.Plugins.Options.FloatOptions>.setter");
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index setter on a nil value");
		}
	}

	/// <summary>
	/// Writes a Lua number from slot 2 into the tween's startValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startValue(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set DG.Tweening.Core.TweenerCore<float,float,DG.Tweening.Plugins.Options.FloatOptions> startValue");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> self = (DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>)o;
			float v;
			// luaL_checknumber yields a double, and the cast narrows it: 1.5 stays exactly 1.5,
			// while 0.1 becomes the nearest float, about 0.100000001.
			v = (float)LuaDLL.luaL_checknumber(L, 2);
			self.startValue = v;
			ToLuaProfile.AddProfileEndSample("l2c:set DG.Tweening.Core.TweenerCore<float,float,DG.Tweening.Plugins.Options.FloatOptions> startValue");
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startValue on a nil value");
		}
	}

	/// <summary>
	/// Same narrowing as for startValue, applied to the target value of the tween.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_endValue(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set DG.Tweening.Core.TweenerCore<float,float,DG.Tweening.Plugins.Options.FloatOptions> endValue");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> self = (DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>)o;
			float v;
			v = (float)LuaDLL.luaL_checknumber(L, 2);
			self.endValue = v;
			ToLuaProfile.AddProfileEndSample("l2c:set DG.Tweening.Core.TweenerCore<float,float,DG.Tweening.Plugins.Options.FloatOptions> endValue");
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValue on a nil value");
		}
	}

	/// <summary>
	/// The delegate taken from slot 2 replaces how the tween reads its current float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_getter(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set DG.Tweening.Core.TweenerCore<float,float,DG.Tweening.Plugins.Options.FloatOptions> getter");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> self = (DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>)o;
			DG.Tweening.Core.DOGetter<float> v;
			v = (DG.Tweening.Core.DOGetter<float>)ToLua.CheckDelegate<DG.Tweening.Core.DOGetter<float>>(L, 2);
			self.getter = v;
			ToLuaProfile.AddProfileEndSample("l2c:set DG.Tweening.Core.TweenerCore<float,float,DG.Tweening.Plugins.Options.FloatOptions> getter");
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index getter on a nil value");
		}
	}

	/// <summary>
	/// The delegate taken from slot 2 replaces how the tween writes each computed float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_setter(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set DG.Tweening.Core.TweenerCore<float,float,DG.Tweening.Plugins.Options.FloatOptions> setter");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> self = (DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>)o;
			DG.Tweening.Core.DOSetter<float> v;
			v = (DG.Tweening.Core.DOSetter<float>)ToLua.CheckDelegate<DG.Tweening.Core.DOSetter<float>>(L, 2);
			// Assigned only after both the receiver cast and the delegate conversion have
			// succeeded, so a failure leaves the old setter in place.
			self.setter = v;
			ToLuaProfile.AddProfileEndSample("l2c:set DG.Tweening.Core.TweenerCore<float,float,DG.Tweening.Plugins.Options.FloatOptions> setter");
			return 0;
		}
		catch(Exception e)
		{
			// Cast, conversion and null-receiver failures all return through toluaL_exception with
			// this message and the receiver o.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index setter on a nil value");
		}
	}
}
