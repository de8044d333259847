/*
 * Exposes UnityEngine.UI.LayoutElement to Lua through tolua. Register binds minWidth, minHeight
 * and preferredHeight as read-write properties and rectTransform as read-only. Each getter reads
 * the LayoutElement at stack index 1, pushes one value and returns 1. Each setter also reads a
 * number at index 2, narrows it to float, assigns it and returns 0. Exceptions go to
 * LuaDLL.toluaL_exception with the object and a nil-index message, and the callback returns that
 * call's result.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_LayoutElementWrap
{
	public static void Register(LuaState L)
	{
		// The class is declared with UIBehaviour as its base in the Lua registration, while its
		// own properties are bound below.
		L.BeginClass(typeof(UnityEngine.UI.LayoutElement), typeof(UnityEngine.EventSystems.UIBehaviour));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("minWidth", new LuaCSFunction(UnityEngine_UI_LayoutElementWrap.get_minWidth), new LuaCSFunction(UnityEngine_UI_LayoutElementWrap.set_minWidth));
		L.RegVar("minHeight", new LuaCSFunction(UnityEngine_UI_LayoutElementWrap.get_minHeight), new LuaCSFunction(UnityEngine_UI_LayoutElementWrap.set_minHeight));
		L.RegVar("preferredHeight", new LuaCSFunction(UnityEngine_UI_LayoutElementWrap.get_preferredHeight), new LuaCSFunction(UnityEngine_UI_LayoutElementWrap.set_preferredHeight));
		// rectTransform gets no setter, so it can only be read from Lua.
		L.RegVar("rectTransform", new LuaCSFunction(UnityEngine_UI_LayoutElementWrap.get_rectTransform), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_minWidth(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.UI.LayoutElement.minWidth");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			// A null o makes the cast yield null, so reading minWidth throws
			// NullReferenceException and the catch reports it as a nil index.
			float f = ((UnityEngine.UI.LayoutElement)o).minWidth;
			// Widening float to double is exact, so the Lua number equals the stored float value.
			LuaDLL.lua_pushnumber(L, (double)f);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.UI.LayoutElement.minWidth");
			result = 1;
		}
		catch (Exception e)
		{
			// The object is passed along with the exception so the error can report the receiver
			// that caused it.
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index minWidth on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_minHeight(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.UI.LayoutElement.minHeight");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			float f = ((UnityEngine.UI.LayoutElement)o).minHeight;
			LuaDLL.lua_pushnumber(L, (double)f);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.UI.LayoutElement.minHeight");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index minHeight on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_preferredHeight(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.UI.LayoutElement.preferredHeight");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			float f = ((UnityEngine.UI.LayoutElement)o).preferredHeight;
			LuaDLL.lua_pushnumber(L, (double)f);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.UI.LayoutElement.preferredHeight");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index preferredHeight on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rectTransform(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.UI.LayoutElement.rectTransform");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			UnityEngine.RectTransform o2 = ((UnityEngine.UI.LayoutElement)o).rectTransform;
			// PushSealed takes RectTransform as its generic type argument when pushing the
			// transform.
			ToLua.PushSealed<UnityEngine.RectTransform>(L, o2);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.UI.LayoutElement.rectTransform");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index rectTransform on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_minWidth(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set UnityEngine.UI.LayoutElement minWidth");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			UnityEngine.UI.LayoutElement layoutElement = (UnityEngine.UI.LayoutElement)o;
			// luaL_checknumber yields a double, and the cast to float rounds to the nearest float.
			// For example, 0.1 is stored as 0.100000001490116, and that is what the getter returns
			// afterwards.
			float minWidth = (float)LuaDLL.luaL_checknumber(L, 2);
			// The rounded value is assigned straight to the LayoutElement. No range or sign check
			// happens here.
			layoutElement.minWidth = minWidth;
			ToLuaProfile.AddProfileEndSample("l2c:set UnityEngine.UI.LayoutElement minWidth");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index minWidth on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_minHeight(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set UnityEngine.UI.LayoutElement minHeight");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			UnityEngine.UI.LayoutElement layoutElement = (UnityEngine.UI.LayoutElement)o;
			// Narrowed to float in the same way as minWidth before it is assigned.
			float minHeight = (float)LuaDLL.luaL_checknumber(L, 2);
			layoutElement.minHeight = minHeight;
			ToLuaProfile.AddProfileEndSample("l2c:set UnityEngine.UI.LayoutElement minHeight");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index minHeight on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_preferredHeight(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set UnityEngine.UI.LayoutElement preferredHeight");
			o = ToLua.ToObject(L, 1);
			bool flag = ToLua.IsNull(o);
			UnityEngine.UI.LayoutElement layoutElement = (UnityEngine.UI.LayoutElement)o;
			// Narrowed to float in the same way as minWidth before it is assigned.
			float preferredHeight = (float)LuaDLL.luaL_checknumber(L, 2);
			layoutElement.preferredHeight = preferredHeight;
			ToLuaProfile.AddProfileEndSample("l2c:set UnityEngine.UI.LayoutElement preferredHeight");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index preferredHeight on a nil value");
		}
		return result;
	}
}
