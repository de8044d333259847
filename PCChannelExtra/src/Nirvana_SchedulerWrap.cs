/*
 * Publishes Nirvana.Scheduler.AddFrameListener to Lua. Its one argument, a Lua function, is
 * wrapped as a parameterless System.Action and passed on, and nothing is returned.
 */
using System;
using LuaInterface;

public class Nirvana_SchedulerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("Scheduler");
		L.RegFunction("AddFrameListener", AddFrameListener);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddFrameListener(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddFrameListener");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:AddFrameListener");
			// The wrapped delegate is what the scheduler holds from here on.
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 1);
			Nirvana.Scheduler.AddFrameListener(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
