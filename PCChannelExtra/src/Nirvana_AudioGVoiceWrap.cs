/*
 * Exposes Nirvana.AudioGVoice to Lua as the static table AudioGVoice. Four of its seven functions
 * pick a C# overload from the number of Lua arguments, where the longest form adds a Lua function
 * converted to Action<bool, string, string>; StartRecorder, StartRecorder2 and StopPlay accept
 * none. StartRecorder2 returns one boolean to Lua and the rest return nothing.
 */
using System;
using LuaInterface;

public class Nirvana_AudioGVoiceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("AudioGVoice");
		L.RegFunction("InitFeesVoice", InitFeesVoice);
		L.RegFunction("SpeechToText", SpeechToText);
		L.RegFunction("StartRecorder", StartRecorder);
		L.RegFunction("StartRecorder2", StartRecorder2);
		L.RegFunction("StopRecorder", StopRecorder);
		L.RegFunction("StartPlay", StartPlay);
		L.RegFunction("StopPlay", StopPlay);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitFeesVoice(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed; three to six are accepted, each
			// longer form extending the previous one by one parameter.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				Nirvana.AudioGVoice.InitFeesVoice(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				string arg3 = ToLua.CheckString(L, 4);
				Nirvana.AudioGVoice.InitFeesVoice(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				string arg3 = ToLua.CheckString(L, 4);
				// The fifth argument must be a number; the cast truncates toward zero, so 2.9
				// becomes 2 and -1.5 becomes -1.
				int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
				Nirvana.AudioGVoice.InitFeesVoice(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 6)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				string arg3 = ToLua.CheckString(L, 4);
				int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
				// The sixth argument must be a Lua function; CheckDelegate wraps it as a C#
				// delegate so the C# side can call back into Lua with a bool and two strings.
				System.Action<bool, string, string> arg5 = (System.Action<bool, string, string>)ToLua.CheckDelegate<System.Action<bool, string, string>>(L, 6);
				Nirvana.AudioGVoice.InitFeesVoice(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else
			{
				// Fewer than three or more than six arguments end here with a Lua error naming the
				// method, not a C# exception.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Nirvana.AudioGVoice.InitFeesVoice");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpeechToText(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// One argument passes just the string; a second adds a callback of the same delegate
			// type.
			if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				Nirvana.AudioGVoice.SpeechToText(arg0);
				return 0;
			}
			else if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				System.Action<bool, string, string> arg1 = (System.Action<bool, string, string>)ToLua.CheckDelegate<System.Action<bool, string, string>>(L, 2);
				Nirvana.AudioGVoice.SpeechToText(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Nirvana.AudioGVoice.SpeechToText");
			}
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
			// The profiler sample wraps only the argument-count check; StartRecorder takes no Lua
			// arguments.
			ToLuaProfile.AddProfileBeginSample("l2c:StartRecorder");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:StartRecorder");
			Nirvana.AudioGVoice.StartRecorder();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartRecorder2(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StartRecorder2");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:StartRecorder2");
			// Unlike StartRecorder, this variant returns a boolean, pushed as the single Lua
			// result.
			bool o = Nirvana.AudioGVoice.StartRecorder2();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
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
			int count = LuaDLL.lua_gettop(L);

			// No arguments calls the plain StopRecorder; one argument must be a function converted
			// to Action<bool, string, string>.
			if (count == 0)
			{
				Nirvana.AudioGVoice.StopRecorder();
				return 0;
			}
			else if (count == 1)
			{
				System.Action<bool, string, string> arg0 = (System.Action<bool, string, string>)ToLua.CheckDelegate<System.Action<bool, string, string>>(L, 1);
				Nirvana.AudioGVoice.StopRecorder(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Nirvana.AudioGVoice.StopRecorder");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartPlay(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Same shape as SpeechToText: a string, optionally followed by a callback; any other
			// count raises a Lua error.
			if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				Nirvana.AudioGVoice.StartPlay(arg0);
				return 0;
			}
			else if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				System.Action<bool, string, string> arg1 = (System.Action<bool, string, string>)ToLua.CheckDelegate<System.Action<bool, string, string>>(L, 2);
				Nirvana.AudioGVoice.StartPlay(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Nirvana.AudioGVoice.StartPlay");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopPlay(IntPtr L)
	{
		try
		{
			// StopPlay rejects any argument through CheckArgsCount before calling into the player.
			ToLuaProfile.AddProfileBeginSample("l2c:StopPlay");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:StopPlay");
			Nirvana.AudioGVoice.StopPlay();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
