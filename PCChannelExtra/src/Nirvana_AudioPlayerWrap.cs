/*
 * Exposes Nirvana.AudioPlayer to Lua as the static table AudioPlayer, whose Play chooses an
 * overload by argument count and whose Stop takes none.
 */
using System;
using LuaInterface;

public class Nirvana_AudioPlayerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("AudioPlayer");
		L.RegFunction("Play", Play);
		L.RegFunction("Stop", Stop);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		try
		{
			// With one argument Play gets just the string; a second argument must be a function,
			// wrapped as a System.Action the C# side can invoke; any other count raises a Lua
			// error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				Nirvana.AudioPlayer.Play(arg0);
				return 0;
			}
			else if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
				Nirvana.AudioPlayer.Play(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Nirvana.AudioPlayer.Play");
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
			Nirvana.AudioPlayer.Stop();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
