/*
 * Exposes the UnityEngine.Playables.PlayState enum to Lua as a read-only table with Paused,
 * Playing and IntToEnum. It also installs CheckType and Push as the TypeTraits and StackTraits
 * hooks for the type.
 */
using System;
using LuaInterface;

public class UnityEngine_Playables_PlayStateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.Playables.PlayState));
		L.RegVar("Paused", get_Paused, null);
		L.RegVar("Playing", get_Playing, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<UnityEngine.Playables.PlayState>.Check = CheckType;
		StackTraits<UnityEngine.Playables.PlayState>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.Playables.PlayState arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		// Uses the shared enum checker so that generic code can test whether stack slot pos holds
		// a PlayState.
		return TypeChecker.CheckEnumType(typeof(UnityEngine.Playables.PlayState), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Paused(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Playables.PlayState.Paused);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Playing(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.Playables.PlayState.Playing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A non-number argument reads as 0, and a fractional one is truncated, so 1.5 gives 1.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.Playables.PlayState o = (UnityEngine.Playables.PlayState)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
