/*
 * Exposes DOTween's TweenerCore<Quaternion, Vector3, QuaternionOptions> to Lua through tolua, so
 * scripts can read and write its startValue, endValue, getter and setter. Register binds each Lua
 * field name to a pair of static callbacks. Each callback reads its receiver from Lua stack slot 1
 * and either pushes the field value or assigns the value from slot 2. Start and end values travel
 * as Vector3, while getter and setter are delegates over Quaternion. Any exception is caught and
 * handed back to Lua rather than escaping into native code.
 */
using LuaInterface;
using System;

public class DG_Tweening_Core_TweenerCore_UnityEngine_Quaternion_UnityEngine_Vector3_DG_Tweening_Plugins_Options_QuaternionOptionsWrap
{
	/// <summary>
	/// BeginClass and EndClass bracket the registrations, so every RegFunction and RegVar call for
	/// this type has to stay between them.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Tweener is passed as the base type, so the Lua class is registered as derived from it;
		// the last argument is the flattened name Lua code uses for this generic type.
		L.BeginClass(typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions>), typeof(DG.Tweening.Tweener), "TweenerCore_UnityEngine_Quaternion_UnityEngine_Vector3_DG_Tweening_Plugins_Options_QuaternionOptions");
		// Each RegVar below pairs one getter callback with one setter callback under the field
		// name Lua scripts index.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("startValue", get_startValue, set_startValue);
		L.RegVar("endValue", get_endValue, set_endValue);
		L.RegVar("getter", get_getter, set_getter);
		L.RegVar("setter", get_setter, set_setter);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a callback that native Lua calls back into.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startValue(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion,UnityEngine.Vector3,DG.Tweening.Plugins.Options.QuaternionOptions>.startValue");

			// Slot 1 holds the Lua-side object being indexed; a value of the wrong type makes the
			// cast below throw, which lands in the catch.
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			// If o is null, reading startValue throws NullReferenceException, which is also
			// handled by the catch.
			UnityEngine.Vector3 ret = ((DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions>)o).startValue;
			ToLua.Push(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion,UnityEngine.Vector3,DG.Tweening.Plugins.Options.QuaternionOptions>.startValue");
			// Returning 1 tells Lua that one value (the pushed Vector3) is the result.
			return 1;
		}
		catch(Exception e)
		{
			// The exception, the receiver o (null if it was never resolved) and a nil-index
			// message go to toluaL_exception, and its return value becomes this callback's result.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_endValue(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion,UnityEngine.Vector3,DG.Tweening.Plugins.Options.QuaternionOptions>.endValue");

			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			UnityEngine.Vector3 ret = ((DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions>)o).endValue;
			ToLua.Push(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion,UnityEngine.Vector3,DG.Tweening.Plugins.Options.QuaternionOptions>.endValue");
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValue on a nil value");
		}
	}

	/// <summary>
	/// Pushes the stored DOGetter&lt;Quaternion&gt; delegate itself, not the Quaternion it would
	/// produce.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_getter(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion,UnityEngine.Vector3,DG.Tweening.Plugins.Options.QuaternionOptions>.getter");

			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> ret = ((DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions>)o).getter;
			ToLua.Push(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion,UnityEngine.Vector3,DG.Tweening.Plugins.Options.QuaternionOptions>.getter");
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
			ToLuaProfile.AddProfileBeginSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion,UnityEngine.Vector3,DG.Tweening.Plugins.Options.QuaternionOptions>.setter");

			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> ret = ((DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions>)o).setter;
			ToLua.Push(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion,UnityEngine.Vector3,DG.Tweening.Plugins.Options.QuaternionOptions>.setter");
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index setter on a nil value");
		}
	}

	/// <summary>
	/// Assigning from Lua follows the __newindex layout: slot 1 is the tween and slot 2 is the new
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startValue(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion,UnityEngine.Vector3,DG.Tweening.Plugins.Options.QuaternionOptions> startValue");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions>)o;
			UnityEngine.Vector3 v;
			// Slot 2 must convert to a Vector3; the value is read only after the receiver cast has
			// succeeded.
			v = ToLua.ToVector3(L, 2);
			self.startValue = v;
			ToLuaProfile.AddProfileEndSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion,UnityEngine.Vector3,DG.Tweening.Plugins.Options.QuaternionOptions> startValue");
			// A setter pushes nothing, so it returns 0 results.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_endValue(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion,UnityEngine.Vector3,DG.Tweening.Plugins.Options.QuaternionOptions> endValue");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions>)o;
			UnityEngine.Vector3 v;
			v = ToLua.ToVector3(L, 2);
			self.endValue = v;
			ToLuaProfile.AddProfileEndSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion,UnityEngine.Vector3,DG.Tweening.Plugins.Options.QuaternionOptions> endValue");
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValue on a nil value");
		}
	}

	/// <summary>
	/// Replaces the delegate the tween uses to read the current Quaternion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_getter(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion,UnityEngine.Vector3,DG.Tweening.Plugins.Options.QuaternionOptions> getter");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions>)o;
			DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> v;
			// CheckDelegate converts the Lua value in slot 2 into a DOGetter<Quaternion>.
			v = (DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>)ToLua.CheckDelegate<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>(L, 2);
			self.getter = v;
			ToLuaProfile.AddProfileEndSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion,UnityEngine.Vector3,DG.Tweening.Plugins.Options.QuaternionOptions> getter");
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index getter on a nil value");
		}
	}

	/// <summary>
	/// Replaces the delegate the tween uses to write the Quaternion it computes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_setter(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion,UnityEngine.Vector3,DG.Tweening.Plugins.Options.QuaternionOptions> setter");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions>)o;
			DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> v;
			v = (DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>)ToLua.CheckDelegate<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>(L, 2);
			self.setter = v;
			ToLuaProfile.AddProfileEndSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion,UnityEngine.Vector3,DG.Tweening.Plugins.Options.QuaternionOptions> setter");
			return 0;
		}
		catch(Exception e)
		{
			// A failed delegate conversion in slot 2 ends up here as well, passed on under the
			// same setter message.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index setter on a nil value");
		}
	}
}
