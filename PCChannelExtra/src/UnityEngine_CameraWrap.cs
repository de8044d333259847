/*
 * Exposes Camera to Lua under Behaviour with a read-write fieldOfView property, and both accessors
 * take the camera from stack slot 1.
 */
using System;
using LuaInterface;

public class UnityEngine_CameraWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Camera), typeof(UnityEngine.Behaviour));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("fieldOfView", get_fieldOfView, set_fieldOfView);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fieldOfView(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Camera)o;
			LuaDLL.lua_pushnumber(L, obj.fieldOfView);
			return 1;
		}
		catch (Exception e)
		{
			// Any failure, such as a nil or non-Camera first argument, is raised again as a Lua
			// error.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fieldOfView on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fieldOfView(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Camera)o;
			// Lua numbers arrive as doubles and are narrowed to float, so 60.000001 rounds to 60.
			obj.fieldOfView = (float)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fieldOfView on a nil value");
		}
	}
}
