/*
 * Exposes the PageViewSimpleDelegate component to Lua. Its two delegate fields can be read and
 * assigned like properties, and two factory functions turn a Lua function, optionally with a self
 * table, into C# delegates of the component's nested delegate types. A delegate built by a factory
 * can then be stored on a component through the matching setter. The accessors share one pattern:
 * the component comes from stack slot 1, and any failure is reported as indexing a nil value.
 */
using System;
using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;

public class PageViewSimpleDelegateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PageViewSimpleDelegate), typeof(MonoBehaviour));
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs a getter with a setter, so Lua reads and assigns the field with property
		// syntax.
		L.RegVar("NumberOfCellsDel", get_NumberOfCellsDel, set_NumberOfCellsDel);
		L.RegVar("CellRefreshDel", get_CellRefreshDel, set_CellRefreshDel);
		L.RegFunction("CellRefreshDelegate", PageViewSimpleDelegate_CellRefreshDelegate);
		L.RegFunction("NumberOfCellsDelegate", PageViewSimpleDelegate_NumberOfCellsDelegate);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NumberOfCellsDel(System.IntPtr L)
	{
		// o is declared outside the try so the catch can hand the object, possibly still null, to
		// toluaL_exception, which uses it to build the nil-index message.
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get PageViewSimpleDelegate.NumberOfCellsDel");

			// Slot 1 holds the component the property is read from; a wrong type makes the cast
			// fail and the catch report it.
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			PageViewSimpleDelegate.NumberOfCellsDelegate ret = ((PageViewSimpleDelegate)o).NumberOfCellsDel;
			// Push converts the stored delegate for Lua, and returning 1 makes it the single
			// result.
			ToLua.Push(L, ret);
			
			ToLuaProfile.AddProfileEndSample("l2c:get PageViewSimpleDelegate.NumberOfCellsDel");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NumberOfCellsDel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CellRefreshDel(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get PageViewSimpleDelegate.CellRefreshDel");

			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			PageViewSimpleDelegate.CellRefreshDelegate ret = ((PageViewSimpleDelegate)o).CellRefreshDel;
			ToLua.Push(L, ret);
			
			ToLuaProfile.AddProfileEndSample("l2c:get PageViewSimpleDelegate.CellRefreshDel");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CellRefreshDel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NumberOfCellsDel(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set PageViewSimpleDelegate NumberOfCellsDel");

			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			PageViewSimpleDelegate obj = (PageViewSimpleDelegate)o;
			// Slot 2 must hold something CheckDelegate can convert to NumberOfCellsDelegate, such
			// as a delegate built by the NumberOfCellsDelegate factory; otherwise an error is
			// raised.
			PageViewSimpleDelegate.NumberOfCellsDelegate arg0 = (PageViewSimpleDelegate.NumberOfCellsDelegate)ToLua.CheckDelegate<PageViewSimpleDelegate.NumberOfCellsDelegate>(L, 2);
			// Assignment replaces whatever delegate the field held before, and the setter returns
			// no values.
			obj.NumberOfCellsDel = arg0;
			
			ToLuaProfile.AddProfileEndSample("l2c:set PageViewSimpleDelegate NumberOfCellsDel");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NumberOfCellsDel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CellRefreshDel(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set PageViewSimpleDelegate CellRefreshDel");

			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			PageViewSimpleDelegate obj = (PageViewSimpleDelegate)o;
			// Slot 2 is converted to a CellRefreshDelegate the same way; anything not convertible
			// raises an error.
			PageViewSimpleDelegate.CellRefreshDelegate arg0 = (PageViewSimpleDelegate.CellRefreshDelegate)ToLua.CheckDelegate<PageViewSimpleDelegate.CellRefreshDelegate>(L, 2);
			obj.CellRefreshDel = arg0;
			
			ToLuaProfile.AddProfileEndSample("l2c:set PageViewSimpleDelegate CellRefreshDel");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CellRefreshDel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	internal static int PageViewSimpleDelegate_CellRefreshDelegate(IntPtr L)
	{
        try
        {
			ToLuaProfile.AddProfileBeginSample("l2c:PageViewSimpleDelegate_CellRefreshDelegate");
			// The argument count picks the form: CellRefreshDelegate(fn) gives a count of 1 and a
			// plain delegate, while CellRefreshDelegate(fn, tbl) gives a count of 2 and binds tbl.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
                Delegate ret = DelegateTraits<PageViewSimpleDelegate.CellRefreshDelegate>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
                // With a self table, Create binds the table to the function, so the delegate calls
                // the Lua function with that table as its receiver.
                Delegate ret = DelegateTraits<PageViewSimpleDelegate.CellRefreshDelegate>.Create(func,self);
				ToLua.Push(L, ret);
			}

			ToLuaProfile.AddProfileEndSample("l2c:PageViewSimpleDelegate_CellRefreshDelegate");
			return 1;
        }
        catch(Exception e)
        {
        	return LuaDLL.toluaL_exception(L,e);
        }
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	internal static int PageViewSimpleDelegate_NumberOfCellsDelegate(IntPtr L)
	{
        try
        {
			ToLuaProfile.AddProfileBeginSample("l2c:PageViewSimpleDelegate_NumberOfCellsDelegate");
			// Same one-or-two argument rule as the CellRefreshDelegate factory: a count of 1 means
			// function only, anything more requires a table at slot 2.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
                Delegate ret = DelegateTraits<PageViewSimpleDelegate.NumberOfCellsDelegate>.Create(func);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
                Delegate ret = DelegateTraits<PageViewSimpleDelegate.NumberOfCellsDelegate>.Create(func,self);
				ToLua.Push(L, ret);
			}

			ToLuaProfile.AddProfileEndSample("l2c:PageViewSimpleDelegate_NumberOfCellsDelegate");
			return 1;
        }
        catch(Exception e)
        {
        	return LuaDLL.toluaL_exception(L,e);
        }
	}
}
