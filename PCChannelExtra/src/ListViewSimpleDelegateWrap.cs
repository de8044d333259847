/*
 * Exposes the three delegate fields of ListViewSimpleDelegate to Lua for reading and writing. Each
 * accessor takes the component from stack slot 1. Setters convert the Lua value in slot 2 into the
 * field's delegate type and replace the field outright.
 */
using System;
using LuaInterface;

public class ListViewSimpleDelegateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ListViewSimpleDelegate), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("NumberOfCellsDel", get_NumberOfCellsDel, set_NumberOfCellsDel);
		L.RegVar("CellSizeDel", get_CellSizeDel, set_CellSizeDel);
		L.RegVar("CellRefreshDel", get_CellRefreshDel, set_CellRefreshDel);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NumberOfCellsDel(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject does no type check. A wrong self fails at the cast, and a nil self leaves o
			// null, which toluaL_exception reports as the nil-index message.
			o = ToLua.ToObject(L, 1);
			ListViewSimpleDelegate obj = (ListViewSimpleDelegate)o;
			ListViewSimpleDelegate.NumberOfCellsDelegate ret = obj.NumberOfCellsDel;
			// The stored delegate is pushed back as is, so a field that was never set reaches Lua
			// as nil.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NumberOfCellsDel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NumberOfCellsDel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ListViewSimpleDelegate obj = (ListViewSimpleDelegate)o;
			// CheckDelegate turns a Lua function in slot 2 into a delegate of this exact type.
			// Assigning it replaces any earlier delegate instead of combining them.
			ListViewSimpleDelegate.NumberOfCellsDelegate arg0 = (ListViewSimpleDelegate.NumberOfCellsDelegate)ToLua.CheckDelegate<ListViewSimpleDelegate.NumberOfCellsDelegate>(L, 2);
			obj.NumberOfCellsDel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NumberOfCellsDel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CellSizeDel(IntPtr L)
	{
		object o = null;

		try
		{
			// The CellSizeDel and CellRefreshDel accessors below repeat this get and set pattern
			// for their own delegate types.
			o = ToLua.ToObject(L, 1);
			ListViewSimpleDelegate obj = (ListViewSimpleDelegate)o;
			ListViewSimpleDelegate.CellSizeDelegate ret = obj.CellSizeDel;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CellSizeDel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CellSizeDel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ListViewSimpleDelegate obj = (ListViewSimpleDelegate)o;
			ListViewSimpleDelegate.CellSizeDelegate arg0 = (ListViewSimpleDelegate.CellSizeDelegate)ToLua.CheckDelegate<ListViewSimpleDelegate.CellSizeDelegate>(L, 2);
			obj.CellSizeDel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CellSizeDel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CellRefreshDel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ListViewSimpleDelegate obj = (ListViewSimpleDelegate)o;
			ListViewSimpleDelegate.CellRefreshDelegate ret = obj.CellRefreshDel;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CellRefreshDel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CellRefreshDel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ListViewSimpleDelegate obj = (ListViewSimpleDelegate)o;
			ListViewSimpleDelegate.CellRefreshDelegate arg0 = (ListViewSimpleDelegate.CellRefreshDelegate)ToLua.CheckDelegate<ListViewSimpleDelegate.CellRefreshDelegate>(L, 2);
			obj.CellRefreshDel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CellRefreshDel on a nil value");
		}
	}
}
