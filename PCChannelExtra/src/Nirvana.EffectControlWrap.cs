/*
 * Exposes Nirvana.EffectControl to Lua through tolua. Register builds a class table whose entries
 * are the static callbacks below. Each callback reads its arguments off the Lua stack for the
 * given state pointer, checks them, calls the matching member on the component and returns how
 * many values it pushed. Lua colon calls put the component at stack index 1 and any argument at
 * index 2. A C# exception inside a callback becomes a Lua error instead of escaping into native
 * code.
 */
using System;

using LuaInterface;

public class Nirvana_EffectControlWrap
{
	public static void Register(LuaState L)
	{
		// Naming MonoBehaviour as the base lets Lua resolve members not registered here through
		// the base class table. EndClass closes the registration, so every RegFunction and RegVar
		// must sit between the two calls.
		L.BeginClass(typeof(Nirvana.EffectControl), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("WaitFinsh", WaitFinsh);
		L.RegFunction("Play", Play);
		L.RegFunction("Pause", Pause);
		L.RegFunction("Resume", Resume);
		L.RegFunction("Stop", Stop);
		L.RegFunction("Reset", Reset);
		// __tostring lets Lua's tostring and print describe the wrapped component.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Duration behaves like a field in Lua: reading effect.Duration runs get_Duration and
		// assigning to it runs set_Duration.
		L.RegVar("Duration", get_Duration, set_Duration);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native-callable LuaCSFunction, which ahead-of-time
	/// compiled platforms need for callbacks handed to native code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WaitFinsh(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:WaitFinsh");
			// Exactly two values are required, the component and a Lua function; any other count
			// raises a Lua error before anything is touched. The profiler sample closes here, so
			// it times only this check.
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:WaitFinsh");
			Nirvana.EffectControl self = (Nirvana.EffectControl)ToLua.CheckObject(L, 1, typeof(Nirvana.EffectControl));
			// The Lua function at index 2 is wrapped as a System.Action, so the component can
			// invoke it later from C#.
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			self.WaitFinsh(arg0);
			// Zero tells Lua that no results were pushed.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Play(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Play");
			// Only the component itself is expected, so effect:Play() with any extra argument
			// fails the count check.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Play");
			Nirvana.EffectControl self = (Nirvana.EffectControl)ToLua.CheckObject(L, 1, typeof(Nirvana.EffectControl));
			self.Play();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Pause(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Pause");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Pause");
			Nirvana.EffectControl self = (Nirvana.EffectControl)ToLua.CheckObject(L, 1, typeof(Nirvana.EffectControl));
			self.Pause();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Resume(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Resume");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Resume");
			Nirvana.EffectControl self = (Nirvana.EffectControl)ToLua.CheckObject(L, 1, typeof(Nirvana.EffectControl));
			self.Resume();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Stop(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Stop");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Stop");
			Nirvana.EffectControl self = (Nirvana.EffectControl)ToLua.CheckObject(L, 1, typeof(Nirvana.EffectControl));
			self.Stop();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Reset(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Reset");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Reset");
			Nirvana.EffectControl self = (Nirvana.EffectControl)ToLua.CheckObject(L, 1, typeof(Nirvana.EffectControl));
			self.Reset();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Duration(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get Nirvana.EffectControl.Duration");
			// ToObject does no type check. A wrong type fails at the cast below and a nil receiver
			// fails at the property read; both end in the catch.
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			Nirvana.EffectControl self = (Nirvana.EffectControl)o;
			System.Single ret = self.Duration;
			// The float is widened to a Lua number, and returning 1 tells Lua that one result is
			// on the stack.
			LuaDLL.lua_pushnumber(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get Nirvana.EffectControl.Duration");
			return 1;
		}
		catch (System.Exception e)
		{
			// Passing o along with the message lets the error describe a nil receiver in Lua terms
			// instead of giving only the raw exception.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Duration on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Duration(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set Nirvana.EffectControl Duration");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			Nirvana.EffectControl self = (Nirvana.EffectControl)o;
			// luaL_checknumber raises a Lua error for a non-number. The double is then narrowed to
			// float, so 0.1 is stored as about 0.100000001.
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			self.Duration = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set Nirvana.EffectControl Duration");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Duration on a nil value");
		}
	}
}
