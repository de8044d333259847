/*
 * Exposes NavColliderType to Lua as a class under MonoBehaviour, adding tostring support and one
 * read-write property, cellType, whose getter and setter both take the component as their first
 * Lua argument.
 */
using System;
using LuaInterface;

public class NavColliderTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(NavColliderType), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("cellType", get_cellType, set_cellType);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cellType(IntPtr L)
	{
		// Declared before the try so the catch can hand whatever was fetched, or null if fetching
		// failed, to the Lua error along with a nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NavColliderType obj = (NavColliderType)o;
			GroundType ret = obj.cellType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cellType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NavColliderType obj = (NavColliderType)o;
			GroundType arg0 = (GroundType)ToLua.CheckObject(L, 2, typeof(GroundType));
			obj.cellType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellType on a nil value");
		}
	}
}
