/*
 * Registers UnityEngine.Renderer with Lua under Component and exposes its sortingOrder property. A
 * getter and setter pair reads the target renderer from argument 1.
 */
using System;
using LuaInterface;

public class UnityEngine_RendererWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Renderer), typeof(UnityEngine.Component));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("sortingOrder", get_sortingOrder, set_sortingOrder);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sortingOrder(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Renderer)o;
			LuaDLL.lua_pushinteger(L, obj.sortingOrder);
			return 1;
		}
		catch (Exception e)
		{
			// A nil or wrong-typed first argument throws here. The object and the nil message go
			// to toluaL_exception, and its return value becomes this function's result.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sortingOrder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sortingOrder(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Renderer)o;
			// luaL_checknumber raises a Lua error if argument 2 is not a number, and a fraction
			// truncates, so 3.8 sets 3. Returning 0 pushes no results.
			obj.sortingOrder = (int)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sortingOrder on a nil value");
		}
	}
}
