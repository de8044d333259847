/*
 * Binds Nirvana.ListView for Lua as a UIBehaviour subclass with a Reload method and four
 * delegate-valued fields that Lua can read and write. Reload is called on the instance passed
 * first, while the fields go through the get_ and set_ callbacks registered with RegVar. Getters
 * push the stored delegate back to Lua, and setters convert the Lua function at position 2 into
 * the matching nested delegate type and store it. Field accessors report errors together with the
 * receiver, so a nil receiver yields an indexing message.
 */
using System;
using LuaInterface;

public class Nirvana_ListViewWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Nirvana.ListView), typeof(UnityEngine.EventSystems.UIBehaviour));
		L.RegFunction("Reload", Reload);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs each Lua field name with a getter and a setter, so reading or assigning
		// list.getCellDelegate and the other three fields runs these callbacks.
		L.RegVar("getCellDelegate", get_getCellDelegate, set_getCellDelegate);
		L.RegVar("cellCountDelegate", get_cellCountDelegate, set_cellCountDelegate);
		L.RegVar("getCellSizeDelegate", get_getCellSizeDelegate, set_getCellSizeDelegate);
		L.RegVar("recycleCellDelegate", get_recycleCellDelegate, set_recycleCellDelegate);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reload(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Reload");
			// The one argument is the ListView itself, as in list:Reload() from Lua.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Reload");
			// CheckObject raises a Lua error if the first argument is not a ListView.
			Nirvana.ListView obj = (Nirvana.ListView)ToLua.CheckObject<Nirvana.ListView>(L, 1);
			obj.Reload();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_getCellDelegate(IntPtr L)
	{
		// Declared outside the try so that the catch can pass the receiver to toluaL_exception.
		object o = null;

		try
		{
			// ToObject does no type check, so a wrong or nil receiver fails at the cast or field
			// access below and lands in the catch.
			o = ToLua.ToObject(L, 1);
			Nirvana.ListView obj = (Nirvana.ListView)o;
			Nirvana.ListView.GetCellDelegate ret = obj.getCellDelegate;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// Passing o lets the error use the given nil-index message when the receiver was nil.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index getCellDelegate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_getCellDelegate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ListView obj = (Nirvana.ListView)o;
			// Stack position 1 holds the ListView and position 2 the assigned value, which is
			// converted to the nested GetCellDelegate type.
			Nirvana.ListView.GetCellDelegate arg0 = (Nirvana.ListView.GetCellDelegate)ToLua.CheckDelegate<Nirvana.ListView.GetCellDelegate>(L, 2);
			obj.getCellDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index getCellDelegate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cellCountDelegate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ListView obj = (Nirvana.ListView)o;
			// Pushes whatever delegate is stored, which may have been set from C# or from Lua.
			Nirvana.ListView.CellCountDelegate ret = obj.cellCountDelegate;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellCountDelegate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cellCountDelegate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ListView obj = (Nirvana.ListView)o;
			// Same pattern as set_getCellDelegate, but for the cell count delegate.
			Nirvana.ListView.CellCountDelegate arg0 = (Nirvana.ListView.CellCountDelegate)ToLua.CheckDelegate<Nirvana.ListView.CellCountDelegate>(L, 2);
			obj.cellCountDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellCountDelegate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_getCellSizeDelegate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ListView obj = (Nirvana.ListView)o;
			Nirvana.ListView.GetCellSizeDelegate ret = obj.getCellSizeDelegate;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index getCellSizeDelegate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_getCellSizeDelegate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ListView obj = (Nirvana.ListView)o;
			// Same pattern again, converting to GetCellSizeDelegate before storing.
			Nirvana.ListView.GetCellSizeDelegate arg0 = (Nirvana.ListView.GetCellSizeDelegate)ToLua.CheckDelegate<Nirvana.ListView.GetCellSizeDelegate>(L, 2);
			obj.getCellSizeDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index getCellSizeDelegate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_recycleCellDelegate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ListView obj = (Nirvana.ListView)o;
			Nirvana.ListView.RecycleCellDelegate ret = obj.recycleCellDelegate;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index recycleCellDelegate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_recycleCellDelegate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ListView obj = (Nirvana.ListView)o;
			// Same pattern again, converting to RecycleCellDelegate before storing.
			Nirvana.ListView.RecycleCellDelegate arg0 = (Nirvana.ListView.RecycleCellDelegate)ToLua.CheckDelegate<Nirvana.ListView.RecycleCellDelegate>(L, 2);
			obj.recycleCellDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index recycleCellDelegate on a nil value");
		}
	}
}
