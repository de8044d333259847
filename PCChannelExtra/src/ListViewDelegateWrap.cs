/*
 * Exposes ListViewDelegate to Lua, so scripts can ask a delegate for an EnhancedScroller's cell
 * count and the size of each cell. Register declares the class to the Lua state and maps each Lua
 * name to a static callback. Each callback checks the argument count, reads the instance and its
 * arguments from the Lua stack, calls the C# method, pushes one result and returns 1. Any
 * exception becomes a Lua error instead of crossing the native boundary.
 */
using System;
using LuaInterface;
using EnhancedUI.EnhancedScroller;

public class ListViewDelegateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ListViewDelegate), typeof(System.Object), null);
		L.RegFunction("GetNumberOfCells", new LuaCSFunction(GetNumberOfCells));
		L.RegFunction("GetCellViewSize", new LuaCSFunction(GetCellViewSize));
		L.RegFunction("__tostring", new LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetNumberOfCells(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetNumberOfCells");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:GetNumberOfCells");
			ListViewDelegate self = (ListViewDelegate)ToLua.CheckObject(L, 1, typeof(ListViewDelegate));
			EnhancedUI.EnhancedScroller.EnhancedScroller _scroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 2);
			System.Int32 o = self.GetNumberOfCells(_scroller);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetCellViewSize(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetCellViewSize");
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:GetCellViewSize");
			ListViewDelegate self = (ListViewDelegate)ToLua.CheckObject(L, 1, typeof(ListViewDelegate));
			EnhancedUI.EnhancedScroller.EnhancedScroller _scroller = (EnhancedUI.EnhancedScroller.EnhancedScroller)ToLua.CheckObject<EnhancedUI.EnhancedScroller.EnhancedScroller>(L, 2);
			// luaL_checknumber yields a double, and the cast truncates toward zero, so an index of
			// 2.7 from Lua becomes 2.
			System.Int32 _index = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			System.Single o = self.GetCellViewSize(_scroller, _index);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
