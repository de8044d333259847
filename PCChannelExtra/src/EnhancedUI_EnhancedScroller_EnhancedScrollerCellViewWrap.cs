/*
 * Gives Lua read and write access to the active flag of EnhancedScrollerCellView, registered as a
 * class under MonoBehaviour. Both accessors take the cell view from argument 1 and report failures
 * as Lua errors about indexing a nil value. The getter pushes one boolean, and the setter requires
 * argument 2 to be a boolean.
 */
using System;
using EnhancedUI.EnhancedScroller;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;

public class EnhancedUI_EnhancedScroller_EnhancedScrollerCellViewWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EnhancedScrollerCellView), typeof(MonoBehaviour), null);
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("active", new LuaCSFunction(get_active), new LuaCSFunction(set_active));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_active(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScrollerCellView.active");
			// Argument 1 is the cell view; it is kept in obj so the catch block can pass it to
			// toluaL_exception.
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			bool active = ((EnhancedScrollerCellView)obj).active;
			LuaDLL.lua_pushboolean(L, active);
			ToLuaProfile.AddProfileEndSample("l2c:get EnhancedUI.EnhancedScroller.EnhancedScrollerCellView.active");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index active on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_active(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScrollerCellView active");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			EnhancedScrollerCellView enhancedScrollerCellView = (EnhancedScrollerCellView)obj;
			// luaL_checkboolean runs before the assignment, so a non-boolean argument 2 leaves
			// active as it was.
			bool active = LuaDLL.luaL_checkboolean(L, 2);
			enhancedScrollerCellView.active = active;
			ToLuaProfile.AddProfileEndSample("l2c:set EnhancedUI.EnhancedScroller.EnhancedScrollerCellView active");
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index active on a nil value");
		}
		return result;
	}
}
