/*
 * Exposes Nirvana.AudioRecorder to Lua as the static table AudioRecorder. Start and StartRecorder
 * each pick an overload by argument count, taking an optional callback of a bool, an int and a
 * string, and return a boolean to Lua; Stop returns a string and StopRecorder returns nothing.
 */
using System;
using LuaInterface;

public class Nirvana_AudioRecorderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("AudioRecorder");
		L.RegFunction("Start", Start);
		L.RegFunction("Stop", Stop);
		L.RegFunction("StartRecorder", StartRecorder);
		L.RegFunction("StopRecorder", StopRecorder);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Start(IntPtr L)
	{
		try
		{
			// Zero arguments calls the parameterless Start; one argument must be a Lua function,
			// converted to Action<bool, int, string>; other counts raise a Lua error naming the
			// method.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				bool o = Nirvana.AudioRecorder.Start();
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 1)
			{
				System.Action<bool, int, string> arg0 = (System.Action<bool, int, string>)ToLua.CheckDelegate<System.Action<bool, int, string>>(L, 1);
				bool o = Nirvana.AudioRecorder.Start(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Nirvana.AudioRecorder.Start");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Stop");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:Stop");
			string o = Nirvana.AudioRecorder.Stop();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartRecorder(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Same count-based dispatch as Start: no arguments or one callback, each returning the
			// boolean result.
			if (count == 0)
			{
				bool o = Nirvana.AudioRecorder.StartRecorder();
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 1)
			{
				System.Action<bool, int, string> arg0 = (System.Action<bool, int, string>)ToLua.CheckDelegate<System.Action<bool, int, string>>(L, 1);
				bool o = Nirvana.AudioRecorder.StartRecorder(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Nirvana.AudioRecorder.StartRecorder");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopRecorder(IntPtr L)
	{
		try
		{
			// The profiler sample is closed right after the argument check, so it does not time
			// the recorder call itself.
			ToLuaProfile.AddProfileBeginSample("l2c:StopRecorder");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:StopRecorder");
			Nirvana.AudioRecorder.StopRecorder();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
