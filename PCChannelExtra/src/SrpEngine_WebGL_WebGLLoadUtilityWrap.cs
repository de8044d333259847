/*
 * Exposes the static download and loading settings of SrpEngine.WebGL.WebGLLoadUtility to Lua
 * through ToLua. Register creates the class table. Each of the seven functions requires exactly
 * one argument, converts it to float, Int32 or bool, and forwards it to the matching static
 * method. downloadingCount is a field whose getter and setter read and write the static directly.
 * As in the engine-event wrapper, exceptions are caught and turned into Lua errors.
 */
using System;
using LuaInterface;

public class SrpEngine_WebGL_WebGLLoadUtilityWrap
{
	/// <summary>
	/// Must be called on the LuaState before Lua uses WebGLLoadUtility; every registration sits
	/// between BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SrpEngine.WebGL.WebGLLoadUtility), typeof(System.Object));
		L.RegFunction("SetDoloadSpeedRatio", SetDoloadSpeedRatio);
		L.RegFunction("SetMaxDownloadCount", SetMaxDownloadCount);
		L.RegFunction("SetMaxDownloadKbSize", SetMaxDownloadKbSize);
		L.RegFunction("SetBusyQueueDownloadingCount", SetBusyQueueDownloadingCount);
		L.RegFunction("SetMaxSynLoadCountOnce", SetMaxSynLoadCountOnce);
		L.RegFunction("SetIsUseSyncLoadFromWxCache", SetIsUseSyncLoadFromWxCache);
		L.RegFunction("SetIsOffDownloadLoginAttachLzma", SetIsOffDownloadLoginAttachLzma);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Assigning downloadingCount from Lua overwrites the static directly, without going
		// through any of the Set methods above.
		L.RegVar("downloadingCount", get_downloadingCount, set_downloadingCount);
		L.EndClass();
	}

	/// <summary>
	/// Required so AOT builds can hand this static method to native Lua as a callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDoloadSpeedRatio(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetDoloadSpeedRatio");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetDoloadSpeedRatio");
			// The Lua number is a double narrowed to float, so precision beyond about seven
			// significant digits is lost before the ratio reaches the engine.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			SrpEngine.WebGL.WebGLLoadUtility.SetDoloadSpeedRatio(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMaxDownloadCount(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetMaxDownloadCount");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetMaxDownloadCount");
			// Truncated toward zero, so a count of 2.5 from Lua is passed on as 2.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 1);
			SrpEngine.WebGL.WebGLLoadUtility.SetMaxDownloadCount(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMaxDownloadKbSize(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetMaxDownloadKbSize");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetMaxDownloadKbSize");
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 1);
			SrpEngine.WebGL.WebGLLoadUtility.SetMaxDownloadKbSize(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBusyQueueDownloadingCount(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetBusyQueueDownloadingCount");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetBusyQueueDownloadingCount");
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 1);
			SrpEngine.WebGL.WebGLLoadUtility.SetBusyQueueDownloadingCount(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMaxSynLoadCountOnce(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetMaxSynLoadCountOnce");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetMaxSynLoadCountOnce");
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 1);
			SrpEngine.WebGL.WebGLLoadUtility.SetMaxSynLoadCountOnce(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsUseSyncLoadFromWxCache(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsUseSyncLoadFromWxCache");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsUseSyncLoadFromWxCache");
			// Only a real Lua boolean is accepted; nil or a number raises an error instead of
			// being read as a flag.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			SrpEngine.WebGL.WebGLLoadUtility.SetIsUseSyncLoadFromWxCache(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsOffDownloadLoginAttachLzma(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsOffDownloadLoginAttachLzma");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsOffDownloadLoginAttachLzma");
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			SrpEngine.WebGL.WebGLLoadUtility.SetIsOffDownloadLoginAttachLzma(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_downloadingCount(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get SrpEngine.WebGL.WebGLLoadUtility.downloadingCount");
			// Returns the live static value, so Lua sees any change made by C# code since the last
			// read.
			LuaDLL.lua_pushinteger(L, SrpEngine.WebGL.WebGLLoadUtility.downloadingCount);
			ToLuaProfile.AddProfileEndSample("l2c:get SrpEngine.WebGL.WebGLLoadUtility.downloadingCount");
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_downloadingCount(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set SrpEngine.WebGL.WebGLLoadUtility downloadingCount");
			// Reads the assigned value from stack slot 2 and truncates it to Int32. No argument
			// count is checked.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			SrpEngine.WebGL.WebGLLoadUtility.downloadingCount = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set SrpEngine.WebGL.WebGLLoadUtility downloadingCount");
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
