/*
 * Exposes Behaviour to Lua under Component with a read-write enabled property, and each accessor
 * reads the object from the first stack slot.
 */
using System;
using LuaInterface;

public class UnityEngine_BehaviourWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Behaviour), typeof(UnityEngine.Component));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("enabled", get_enabled, set_enabled);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enabled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Behaviour)o;
			LuaDLL.lua_pushboolean(L, obj.enabled);
			return 1;
		}
		catch (Exception e)
		{
			// A failed read or cast becomes a Lua error that carries the object read and a
			// nil-index message.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enabled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Behaviour)o;
			obj.enabled = LuaDLL.luaL_checkboolean(L, 2);
			// The setter returns 0 because it leaves no results on the Lua stack.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enabled on a nil value");
		}
	}
}
