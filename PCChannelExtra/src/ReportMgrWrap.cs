/*
 * Registers ReportMgr's three static functions as a static library table named ReportMgr rather
 * than a class, so Lua calls them with no instance, for example ReportMgr.Step(2). GetDeviceID and
 * GetReportPlatName push one string each, and Step takes one number and returns nothing.
 */
using System;
using LuaInterface;

public class ReportMgrWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("ReportMgr");
		L.RegFunction("GetDeviceID", GetDeviceID);
		L.RegFunction("Step", Step);
		L.RegFunction("GetReportPlatName", GetReportPlatName);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDeviceID(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetDeviceID");
			// Zero arguments are accepted; passing anything causes an error instead of a device
			// id.
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetDeviceID");
			string o = ReportMgr.GetDeviceID();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Step(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Step");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Step");
			// The number is truncated toward zero before being passed on, so Step(2.9) reports
			// step 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			ReportMgr.Step(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetReportPlatName(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetReportPlatName");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetReportPlatName");
			string o = ReportMgr.GetReportPlatName();
			LuaDLL.lua_pushstring(L, o);
			// One string is pushed and returned as the single Lua result.
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
