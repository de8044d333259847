/*
 * Publishes NetWorkState.SetNetWorkStateListener to Lua and chooses the C# overload by argument
 * count. With no arguments it calls the parameterless overload, with one it passes a Lua function
 * wrapped as Action<int, string>, and more arguments raise a Lua error.
 */
using System;
using LuaInterface;

public class Nirvana_NetWorkStateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("NetWorkState");
		L.RegFunction("SetNetWorkStateListener", SetNetWorkStateListener);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetNetWorkStateListener(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Nirvana.NetWorkState.SetNetWorkStateListener();
				return 0;
			}
			else if (count == 1)
			{
				// Wraps the Lua function for the one-argument overload.
				System.Action<int, string> arg0 = (System.Action<int, string>)ToLua.CheckDelegate<System.Action<int, string>>(L, 1);
				Nirvana.NetWorkState.SetNetWorkStateListener(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Nirvana.NetWorkState.SetNetWorkStateListener");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
