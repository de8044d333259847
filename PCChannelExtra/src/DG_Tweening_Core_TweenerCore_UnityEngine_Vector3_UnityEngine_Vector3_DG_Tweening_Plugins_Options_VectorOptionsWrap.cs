/*
 * Exposes DOTween's TweenerCore for Vector3 start and end values with VectorOptions to Lua scripts
 * through ToLua. Register runs against a LuaState and opens a class entry with Tweener as its
 * base. It binds __tostring and four read-write fields, startValue, endValue, getter and setter,
 * then closes the entry. Lua calls each field's static get_ or set_ callback with the tween in
 * stack slot 1 and, for assignments, the new value in slot 2. Getters push one value and return 1,
 * setters push nothing and return 0, and exceptions go to toluaL_exception together with whatever
 * object was read.
 */
using System;
using LuaInterface;

public class DG_Tweening_Core_TweenerCore_UnityEngine_Vector3_UnityEngine_Vector3_DG_Tweening_Plugins_Options_VectorOptionsWrap
{
	public static void Register(LuaState L)
	{
		// Tweener is registered as the base class, and the string is the name this class carries
		// on the Lua side.
		L.BeginClass(typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>), typeof(DG.Tweening.Tweener), "TweenerCore_UnityEngine_Vector3_UnityEngine_Vector3_DG_Tweening_Plugins_Options_VectorOptions");
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a field name with two callbacks, so reading tween.startValue in Lua
		// runs get_startValue and assigning it runs set_startValue.
		L.RegVar("startValue", get_startValue, set_startValue);
		L.RegVar("endValue", get_endValue, set_endValue);
		L.RegVar("getter", get_getter, set_getter);
		L.RegVar("setter", get_setter, set_setter);
		// Closes the entry opened by BeginClass, and every member of this class is registered
		// between the two calls.
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks a method that native Lua code calls back into, which ahead-of-time
	/// platforms such as IL2CPP need in order to emit a callable entry.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startValue(IntPtr L)
	{
		// obj is declared outside the try so the catch can report it, and it stays null if reading
		// slot 1 throws.
		object obj = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3,DG.Tweening.Plugins.Options.VectorOptions>.startValue");
			// Stack slot 1 is the tween being indexed.
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			// The cast throws InvalidCastException when slot 1 holds another type, and a null obj
			// gives a NullReferenceException on the field read; both land in the catch.
			UnityEngine.Vector3 ret = ((DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>)obj).startValue;
			// Vector3 is a struct, so Lua gets the value as of this read, and changing it in Lua
			// leaves the tween alone until set_startValue writes it back.
			ToLua.Push(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3,DG.Tweening.Plugins.Options.VectorOptions>.startValue");
			// Returning 1 tells Lua that one result was pushed.
			return 1;
		}
		catch (Exception e)
		{
			// The result of toluaL_exception is returned to Lua as this callback's result, and the
			// message is worded for indexing a nil tween.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index startValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_endValue(IntPtr L)
	{
		object obj = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3,DG.Tweening.Plugins.Options.VectorOptions>.endValue");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			UnityEngine.Vector3 ret = ((DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>)obj).endValue;
			ToLua.Push(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3,DG.Tweening.Plugins.Options.VectorOptions>.endValue");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index endValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_getter(IntPtr L)
	{
		object obj = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3,DG.Tweening.Plugins.Options.VectorOptions>.getter");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			// DOGetter is the delegate the tween calls to read the current Vector3 from its
			// target.
			DG.Tweening.Core.DOGetter<UnityEngine.Vector3> ret = ((DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>)obj).getter;
			ToLua.Push(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3,DG.Tweening.Plugins.Options.VectorOptions>.getter");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index getter on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_setter(IntPtr L)
	{
		object obj = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3,DG.Tweening.Plugins.Options.VectorOptions>.setter");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			// DOSetter is the delegate the tween calls to write each interpolated Vector3 to its
			// target.
			DG.Tweening.Core.DOSetter<UnityEngine.Vector3> ret = ((DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>)obj).setter;
			ToLua.Push(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3,DG.Tweening.Plugins.Options.VectorOptions>.setter");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index setter on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startValue(IntPtr L)
	{
		object obj = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3,DG.Tweening.Plugins.Options.VectorOptions> startValue");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>)obj;
			// Slot 2 holds the value on the right of the Lua assignment, converted here to a
			// Vector3.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			self.startValue = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3,DG.Tweening.Plugins.Options.VectorOptions> startValue");
			// Setters return 0 because an assignment yields no Lua results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index startValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_endValue(IntPtr L)
	{
		object obj = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3,DG.Tweening.Plugins.Options.VectorOptions> endValue");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>)obj;
			// A slot 2 value that cannot be converted throws before endValue is touched, so the
			// tween keeps its old end value.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			self.endValue = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3,DG.Tweening.Plugins.Options.VectorOptions> endValue");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index endValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_getter(IntPtr L)
	{
		object obj = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3,DG.Tweening.Plugins.Options.VectorOptions> getter");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>)obj;
			// CheckDelegate turns the Lua value in slot 2 into a DOGetter<Vector3>, which the
			// tween will then call to read its target.
			DG.Tweening.Core.DOGetter<UnityEngine.Vector3> arg0 = (DG.Tweening.Core.DOGetter<UnityEngine.Vector3>)ToLua.CheckDelegate<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>(L, 2);
			// Replacing the getter changes where the tween reads its current value from.
			self.getter = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3,DG.Tweening.Plugins.Options.VectorOptions> getter");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index getter on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_setter(IntPtr L)
	{
		object obj = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3,DG.Tweening.Plugins.Options.VectorOptions> setter");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>)obj;
			// Same conversion for DOSetter, and assigning it redirects where the tween writes each
			// interpolated value.
			DG.Tweening.Core.DOSetter<UnityEngine.Vector3> arg0 = (DG.Tweening.Core.DOSetter<UnityEngine.Vector3>)ToLua.CheckDelegate<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>(L, 2);
			self.setter = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3,DG.Tweening.Plugins.Options.VectorOptions> setter");
			return 0;
		}
		catch (Exception e)
		{
			// As in the other callbacks, any failure while reading, casting or assigning is routed
			// through toluaL_exception with the tween, if one was read.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index setter on a nil value");
		}
	}
}
