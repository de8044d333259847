/*
 * Binds EraseHandler, registered with MonoBehaviour as its base, to Lua. Lua gets three instance
 * methods and read-write access to a finish callback, a camera, a fade speed, an erase colour and
 * an erase-only flag. Every callback takes the target object from Lua stack slot 1 and arguments
 * from slot 2 onward, forwards to the C# member, and turns any thrown exception into a Lua error
 * through toluaL_exception. Methods first check the exact argument count. Property accessors skip
 * that check and pass a nil-index message for the error path instead.
 */
using System;
using LuaInterface;
using UnityEngine;

public class EraseHandlerWrap
{
	public static void Register(LuaState L)
	{
		// Registering MonoBehaviour as the Lua base lets members not listed here be looked up on
		// the base class.
		L.BeginClass(typeof(EraseHandler), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("OnDrag", OnDrag);
		L.RegFunction("ResetShow", ResetShow);
		L.RegFunction("FixErase", FixErase);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so Lua reads and assigns these like plain
		// fields.
		L.RegVar("eraseFinishEvent", get_eraseFinishEvent, set_eraseFinishEvent);
		L.RegVar("mainCamera", get_mainCamera, set_mainCamera);
		L.RegVar("fadeSpeed", get_fadeSpeed, set_fadeSpeed);
		L.RegVar("eraseColor", get_eraseColor, set_eraseColor);
		L.RegVar("onlyErase", get_onlyErase, set_onlyErase);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method as callable back from native Lua code, which
	/// ahead-of-time compiled Unity builds require.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnDrag");
			// The count includes self, so obj:OnDrag(data) in Lua passes exactly 2 values. Any
			// other count raises a Lua error before the handler is touched.
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:OnDrag");
			EraseHandler obj = (EraseHandler)ToLua.CheckObject<EraseHandler>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnDrag(arg0);
			// Returning 0 tells Lua that no results were pushed.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetShow(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ResetShow");
			// ResetShow takes no arguments beyond self, hence a count of 1.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:ResetShow");
			EraseHandler obj = (EraseHandler)ToLua.CheckObject<EraseHandler>(L, 1);
			obj.ResetShow();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FixErase(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:FixErase");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:FixErase");
			EraseHandler obj = (EraseHandler)ToLua.CheckObject<EraseHandler>(L, 1);
			// Lua numbers are doubles, so the value is narrowed to float before FixErase receives
			// it.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.FixErase(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_eraseFinishEvent(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EraseHandler.eraseFinishEvent");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			// The stored System.Action is pushed as-is. Returning 1 tells Lua one result sits on
			// the stack.
			System.Action ret = ((EraseHandler)o).eraseFinishEvent;
			ToLua.Push(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get EraseHandler.eraseFinishEvent");
			return 1;
		}
		catch (Exception e)
		{
			// Passing the object and a nil-index message lets the error report indexing a nil
			// value when slot 1 held nothing.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index eraseFinishEvent on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mainCamera(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EraseHandler.mainCamera");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			UnityEngine.Camera ret = ((EraseHandler)o).mainCamera;
			// UnityEngine.Camera is a sealed class, so it is pushed through ToLua's sealed-type
			// path.
			ToLua.PushSealed(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get EraseHandler.mainCamera");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mainCamera on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fadeSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EraseHandler.fadeSpeed");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			float ret = ((EraseHandler)o).fadeSpeed;
			LuaDLL.lua_pushnumber(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get EraseHandler.fadeSpeed");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fadeSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_eraseColor(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EraseHandler.eraseColor");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			UnityEngine.Color ret = ((EraseHandler)o).eraseColor;
			ToLua.Push(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get EraseHandler.eraseColor");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index eraseColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onlyErase(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EraseHandler.onlyErase");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			bool ret = ((EraseHandler)o).onlyErase;
			LuaDLL.lua_pushboolean(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get EraseHandler.onlyErase");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onlyErase on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_eraseFinishEvent(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set EraseHandler eraseFinishEvent");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			EraseHandler obj = (EraseHandler)o;
			// The Lua function in slot 2 is converted to a System.Action and replaces the whole
			// field, so a callback assigned earlier this way is dropped.
			System.Action arg0 = (System.Action)(ToLua.CheckDelegate<System.Action>(L, 2));
			obj.eraseFinishEvent = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set EraseHandler eraseFinishEvent");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index eraseFinishEvent on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mainCamera(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set EraseHandler mainCamera");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			EraseHandler obj = (EraseHandler)o;
			// The typed check raises a Lua argument error when slot 2 is not a Camera.
			UnityEngine.Camera arg0 = (UnityEngine.Camera)ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			obj.mainCamera = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set EraseHandler mainCamera");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mainCamera on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fadeSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set EraseHandler fadeSpeed");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			EraseHandler obj = (EraseHandler)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.fadeSpeed = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set EraseHandler fadeSpeed");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fadeSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_eraseColor(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set EraseHandler eraseColor");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			EraseHandler obj = (EraseHandler)o;
			// Color is a struct, so the handler gets its own copy of the value read from slot 2.
			UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
			obj.eraseColor = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set EraseHandler eraseColor");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index eraseColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onlyErase(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set EraseHandler onlyErase");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			EraseHandler obj = (EraseHandler)o;
			// Slot 2 must hold a Lua boolean for this check to pass; it does not apply truthiness
			// to other values.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.onlyErase = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set EraseHandler onlyErase");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onlyErase on a nil value");
		}
	}
}
