/*
 * Exposes WebGLProfileServer's six profiling switches to Lua through ToLua. Register binds the
 * Start and Stop names for frame-rate, memory and CPU profiling to the static callbacks below.
 * Each callback requires zero arguments, forwards to the matching static method and returns
 * nothing to Lua, and exceptions become Lua errors. Start and Stop are separate calls, so pairing
 * them is up to the Lua caller.
 */
using System;

public class WebGLProfileServerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class table that the following RegFunction calls fill; EndClass closes it, so
		// new bindings belong in between.
		L.BeginClass(typeof(WebGLProfileServer), typeof(System.Object), null);
		L.RegFunction("StartCollectFps", new LuaInterface.LuaCSFunction(StartCollectFps));
		L.RegFunction("StopCollectFps", new LuaInterface.LuaCSFunction(StopCollectFps));
		L.RegFunction("StartCollectMem", new LuaInterface.LuaCSFunction(StartCollectMem));
		L.RegFunction("StopCollectMem", new LuaInterface.LuaCSFunction(StopCollectMem));
		L.RegFunction("StartCpuProfile", new LuaInterface.LuaCSFunction(StartCpuProfile));
		L.RegFunction("StopCpuProfile", new LuaInterface.LuaCSFunction(StopCpuProfile));
		// Gives Lua's tostring() on this class ToLua's generic string conversion.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StartCollectFps(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StartCollectFps");
			// Any argument at all raises a Lua error here, before collection starts.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:StartCollectFps");
			WebGLProfileServer.StartCollectFps();
			// No result is pushed, so Lua gets nothing back.
			return 0;
		}
		catch (System.Exception e)
		{
			// Turns a C# exception from the profiler call into a Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StopCollectFps(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StopCollectFps");
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:StopCollectFps");
			// The wrapper keeps no state of its own, so it does not track whether StartCollectFps
			// was called first.
			WebGLProfileServer.StopCollectFps();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StartCollectMem(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StartCollectMem");
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:StartCollectMem");
			// Memory collection follows the same argument rule and return shape as the frame-rate
			// pair.
			WebGLProfileServer.StartCollectMem();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StopCollectMem(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StopCollectMem");
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:StopCollectMem");
			WebGLProfileServer.StopCollectMem();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StartCpuProfile(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StartCpuProfile");
			// Same zero-argument check as the collectors; extra arguments raise a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:StartCpuProfile");
			WebGLProfileServer.StartCpuProfile();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StopCpuProfile(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StopCpuProfile");
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:StopCpuProfile");
			WebGLProfileServer.StopCpuProfile();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

}
