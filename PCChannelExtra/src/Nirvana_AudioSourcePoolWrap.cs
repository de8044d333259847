/*
 * Exposes an audio source pool to Lua. Register installs a class table whose Acquire and Release
 * entries check the Lua stack, call the pool, and push any result back. C# exceptions are raised
 * as Lua errors instead of propagating.
 */
using System;
using LuaInterface;

public class Nirvana_AudioSourcePoolWrap
{
	public static void Register(LuaState L)
	{
		// Declaring MonoBehaviour as the base lets Lua reach inherited members through the base
		// class table.
		L.BeginClass(typeof(Nirvana.AudioSourcePool), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Acquire", Acquire);
		L.RegFunction("Release", Release);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Acquire(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Acquire");
			// The count includes the pool itself, so Lua calls this as pool:Acquire(); a dot call
			// with no self fails the check.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Acquire");
			Nirvana.AudioSourcePool obj = (Nirvana.AudioSourcePool)ToLua.CheckObject<Nirvana.AudioSourcePool>(L, 1);
			UnityEngine.AudioSource o = obj.Acquire();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Release(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Release");
			// Two values are needed: the pool at slot 1 and the source being returned at slot 2.
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:Release");
			Nirvana.AudioSourcePool obj = (Nirvana.AudioSourcePool)ToLua.CheckObject<Nirvana.AudioSourcePool>(L, 1);
			UnityEngine.AudioSource arg0 = (UnityEngine.AudioSource)ToLua.CheckObject<UnityEngine.AudioSource>(L, 2);
			obj.Release(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
