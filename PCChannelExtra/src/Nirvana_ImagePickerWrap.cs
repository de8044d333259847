/*
 * Publishes Nirvana.ImagePicker's two pickers to Lua as the ImagePicker table. Both callbacks take
 * the same three arguments: two numbers truncated to int and a Lua function converted to an
 * Action<string, string>. They return no values, so anything Lua gets back has to come through
 * that delegate.
 */
using System;
using LuaInterface;

public class Nirvana_ImagePickerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("ImagePicker");
		L.RegFunction("PickFromCamera", PickFromCamera);
		L.RegFunction("PickFromPhoto", PickFromPhoto);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PickFromCamera(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PickFromCamera");
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:PickFromCamera");
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			// ToLua wraps the Lua function at position 3 in a C# delegate of the exact type the
			// picker expects.
			System.Action<string, string> arg2 = (System.Action<string, string>)ToLua.CheckDelegate<System.Action<string, string>>(L, 3);
			Nirvana.ImagePicker.PickFromCamera(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PickFromPhoto(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PickFromPhoto");
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:PickFromPhoto");
			// Same three-argument layout as PickFromCamera; a value such as 1.8 arrives as 1 after
			// the cast.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.Action<string, string> arg2 = (System.Action<string, string>)ToLua.CheckDelegate<System.Action<string, string>>(L, 3);
			Nirvana.ImagePicker.PickFromPhoto(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
