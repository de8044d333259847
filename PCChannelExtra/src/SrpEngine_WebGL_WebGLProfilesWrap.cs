/*
 * Exposes two no-argument static queries of WebGLProfiles to Lua. Each wrapper rejects any
 * arguments, pushes the C# bool as a Lua boolean and returns 1, so Lua receives exactly one
 * result. Exceptions are turned into Lua errors by toluaL_exception.
 */
using System;
using LuaInterface;

public class SrpEngine_WebGL_WebGLProfilesWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SrpEngine.WebGL.WebGLProfiles), typeof(object), null);
		L.RegFunction("IsOpenProfile", new LuaCSFunction(SrpEngine_WebGL_WebGLProfilesWrap.IsOpenProfile));
		L.RegFunction("IsPowerProfiling", new LuaCSFunction(SrpEngine_WebGL_WebGLProfilesWrap.IsPowerProfiling));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// Returns whether WebGLProfiles reports profiling as open. A call with any argument fails the
	/// zero-count check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsOpenProfile(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsOpenProfile");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:IsOpenProfile");
			bool b = SrpEngine.WebGL.WebGLProfiles.IsOpenProfile();
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	/// <summary>
	/// Same steps as IsOpenProfile, forwarding to IsPowerProfiling instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsPowerProfiling(IntPtr L)
	{
		int result;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsPowerProfiling");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:IsPowerProfiling");
			bool b = SrpEngine.WebGL.WebGLProfiles.IsPowerProfiling();
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
}
