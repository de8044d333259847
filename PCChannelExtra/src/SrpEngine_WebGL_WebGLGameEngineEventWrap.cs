/*
 * Exposes the static members of SrpEngine.WebGL.WebGLGameEngineEvent to Lua through ToLua.
 * Register builds one Lua class table and binds its function and field names to the native
 * callbacks below. Each callback checks the Lua stack, converts the arguments to C# types, and
 * calls or reads the matching static member. It then returns how many values it left on the stack.
 * The wrapper keeps no state of its own: the role, view and login-step fields it reads and writes
 * are statics of the wrapped class, so a value set from Lua is the same one C# code sees.
 */
using System;
using LuaInterface;

public class SrpEngine_WebGL_WebGLGameEngineEventWrap
{
	/// <summary>
	/// Must run on a LuaState before any Lua code uses this class. BeginClass opens the class table
	/// with System.Object as its base, each RegFunction and RegVar adds one entry, and EndClass
	/// closes the table, so every registration belongs between those two calls.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SrpEngine.WebGL.WebGLGameEngineEvent), typeof(System.Object));
		L.RegFunction("OnGameStop", OnGameStop);
		L.RegFunction("OnExcute", OnExcute);
		L.RegFunction("OnSetNowRole", OnSetNowRole);
		L.RegFunction("OnReqRoleLogin", OnReqRoleLogin);
		L.RegFunction("OnRoleInfoAck", OnRoleInfoAck);
		L.RegFunction("OnRequireGameLuaBegin", OnRequireGameLuaBegin);
		L.RegFunction("OnRequireGameLuaEnd", OnRequireGameLuaEnd);
		L.RegFunction("OnRoleLevelUp", OnRoleLevelUp);
		L.RegFunction("OnOpenLoadingSceneView", OnOpenLoadingSceneView);
		L.RegFunction("OnCloseLoadingSceneView", OnCloseLoadingSceneView);
		L.RegFunction("SetIsInFullScreenView", SetIsInFullScreenView);
		L.RegFunction("OnOtherEvent", OnOtherEvent);
		// Routes Lua's tostring on this class through ToLua's shared formatter instead of a
		// dedicated one.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so reading or assigning roleLevel from Lua runs
		// get_roleLevel or set_roleLevel against the static field on every access.
		L.RegVar("roleLevel", get_roleLevel, set_roleLevel);
		L.RegVar("roleProf", get_roleProf, set_roleProf);
		L.RegVar("roleSex", get_roleSex, set_roleSex);
		L.RegVar("isInFullScreenView", get_isInFullScreenView, set_isInFullScreenView);
		L.RegVar("loginStepAction", get_loginStepAction, set_loginStepAction);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets AOT builds such as IL2CPP pass this static method to native Lua as a
	/// function pointer; every callback in this class carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGameStop(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnGameStop");
			// CheckArgsCount throws if the call passes any arguments, and the catch block turns
			// that into a Lua error instead of letting it cross into native code.
			ToLua.CheckArgsCount(L, 0);
			// The profiler sample ends here, so it covers only the argument check and not the
			// engine call. If the check throws, no end sample is recorded.
			ToLuaProfile.AddProfileEndSample("l2c:OnGameStop");
			SrpEngine.WebGL.WebGLGameEngineEvent.OnGameStop();
			// Returning 0 tells Lua that nothing was pushed, so the call yields no results.
			return 0;
		}
		catch(Exception e)
		{
			// Converts the caught exception into a Lua error, so a failure in the engine call
			// reaches the Lua caller as an ordinary error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnExcute(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnExcute");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:OnExcute");
			// The single argument at stack slot 1 is converted to a C# string before it is
			// forwarded.
			string arg0 = ToLua.CheckString(L, 1);
			SrpEngine.WebGL.WebGLGameEngineEvent.OnExcute(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSetNowRole(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnSetNowRole");
			// Exactly three arguments are required, and they are read in order from stack slots 1
			// to 3.
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:OnSetNowRole");
			// luaL_checknumber raises an error for non-numeric values and yields a double. The
			// Int32 cast then truncates toward zero, so 3.9 arrives as 3 and -2.7 as -2. Values
			// outside the Int32 range give an unspecified result.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			SrpEngine.WebGL.WebGLGameEngineEvent.OnSetNowRole(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnReqRoleLogin(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnReqRoleLogin");
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:OnReqRoleLogin");
			// Uses the same conversion as OnSetNowRole: each of the three slots must be numeric
			// and is truncated to Int32.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			SrpEngine.WebGL.WebGLGameEngineEvent.OnReqRoleLogin(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRoleInfoAck(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnRoleInfoAck");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:OnRoleInfoAck");
			// A fractional level or id from Lua is truncated here, so 12.8 is passed on as 12.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 1);
			SrpEngine.WebGL.WebGLGameEngineEvent.OnRoleInfoAck(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRequireGameLuaBegin(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnRequireGameLuaBegin");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:OnRequireGameLuaBegin");
			SrpEngine.WebGL.WebGLGameEngineEvent.OnRequireGameLuaBegin();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRequireGameLuaEnd(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnRequireGameLuaEnd");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:OnRequireGameLuaEnd");
			SrpEngine.WebGL.WebGLGameEngineEvent.OnRequireGameLuaEnd();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRoleLevelUp(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnRoleLevelUp");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:OnRoleLevelUp");
			// Truncated to Int32 like the other numeric arguments, so a level of 30.5 reaches the
			// engine as 30.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 1);
			SrpEngine.WebGL.WebGLGameEngineEvent.OnRoleLevelUp(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnOpenLoadingSceneView(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnOpenLoadingSceneView");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:OnOpenLoadingSceneView");
			SrpEngine.WebGL.WebGLGameEngineEvent.OnOpenLoadingSceneView();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnCloseLoadingSceneView(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnCloseLoadingSceneView");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:OnCloseLoadingSceneView");
			SrpEngine.WebGL.WebGLGameEngineEvent.OnCloseLoadingSceneView();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsInFullScreenView(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsInFullScreenView");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsInFullScreenView");
			// luaL_checkboolean expects a real Lua boolean at slot 1; other values raise an
			// argument error and are not treated as truthy.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			SrpEngine.WebGL.WebGLGameEngineEvent.SetIsInFullScreenView(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnOtherEvent(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnOtherEvent");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:OnOtherEvent");
			// The event name or payload is read as a string from slot 1 and forwarded unchanged.
			string arg0 = ToLua.CheckString(L, 1);
			SrpEngine.WebGL.WebGLGameEngineEvent.OnOtherEvent(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_roleLevel(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get SrpEngine.WebGL.WebGLGameEngineEvent.roleLevel");
			// Pushes the current static value. Returning 1 tells Lua that one result is on the
			// stack, and that result becomes the value of the field read.
			LuaDLL.lua_pushinteger(L, SrpEngine.WebGL.WebGLGameEngineEvent.roleLevel);
			ToLuaProfile.AddProfileEndSample("l2c:get SrpEngine.WebGL.WebGLGameEngineEvent.roleLevel");
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_roleProf(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get SrpEngine.WebGL.WebGLGameEngineEvent.roleProf");
			LuaDLL.lua_pushinteger(L, SrpEngine.WebGL.WebGLGameEngineEvent.roleProf);
			ToLuaProfile.AddProfileEndSample("l2c:get SrpEngine.WebGL.WebGLGameEngineEvent.roleProf");
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_roleSex(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get SrpEngine.WebGL.WebGLGameEngineEvent.roleSex");
			LuaDLL.lua_pushinteger(L, SrpEngine.WebGL.WebGLGameEngineEvent.roleSex);
			ToLuaProfile.AddProfileEndSample("l2c:get SrpEngine.WebGL.WebGLGameEngineEvent.roleSex");
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isInFullScreenView(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get SrpEngine.WebGL.WebGLGameEngineEvent.isInFullScreenView");
			// Pushed as a Lua boolean, so Lua code can test it directly.
			LuaDLL.lua_pushboolean(L, SrpEngine.WebGL.WebGLGameEngineEvent.isInFullScreenView);
			ToLuaProfile.AddProfileEndSample("l2c:get SrpEngine.WebGL.WebGLGameEngineEvent.isInFullScreenView");
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_loginStepAction(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get SrpEngine.WebGL.WebGLGameEngineEvent.loginStepAction");
			// Pushes whatever delegate is stored at the moment of the read, whether it was set
			// from Lua or from C#.
			ToLua.Push(L, SrpEngine.WebGL.WebGLGameEngineEvent.loginStepAction);
			ToLuaProfile.AddProfileEndSample("l2c:get SrpEngine.WebGL.WebGLGameEngineEvent.loginStepAction");
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_roleLevel(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set SrpEngine.WebGL.WebGLGameEngineEvent roleLevel");
			// The new value comes from stack slot 2, which is where the field-assignment path
			// places the assigned value. It is truncated to Int32 like the function arguments. No
			// argument count is checked, so any other slots are ignored.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			SrpEngine.WebGL.WebGLGameEngineEvent.roleLevel = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set SrpEngine.WebGL.WebGLGameEngineEvent roleLevel");
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_roleProf(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set SrpEngine.WebGL.WebGLGameEngineEvent roleProf");
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			SrpEngine.WebGL.WebGLGameEngineEvent.roleProf = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set SrpEngine.WebGL.WebGLGameEngineEvent roleProf");
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_roleSex(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set SrpEngine.WebGL.WebGLGameEngineEvent roleSex");
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			SrpEngine.WebGL.WebGLGameEngineEvent.roleSex = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set SrpEngine.WebGL.WebGLGameEngineEvent roleSex");
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isInFullScreenView(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set SrpEngine.WebGL.WebGLGameEngineEvent isInFullScreenView");
			// A non-boolean assignment such as nil or 0 raises an argument error here instead of
			// being coerced to false.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			SrpEngine.WebGL.WebGLGameEngineEvent.isInFullScreenView = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set SrpEngine.WebGL.WebGLGameEngineEvent isInFullScreenView");
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_loginStepAction(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set SrpEngine.WebGL.WebGLGameEngineEvent loginStepAction");
			// CheckDelegate accepts a LoginStepAction delegate or a raw Lua function, which is
			// wrapped as a delegate. Assigning replaces any previous delegate rather than
			// adding to it.
			SrpEngine.WebGL.WebGLGameEngineEvent.LoginStepAction arg0 = (SrpEngine.WebGL.WebGLGameEngineEvent.LoginStepAction)ToLua.CheckDelegate<SrpEngine.WebGL.WebGLGameEngineEvent.LoginStepAction>(L, 2);
			SrpEngine.WebGL.WebGLGameEngineEvent.loginStepAction = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set SrpEngine.WebGL.WebGLGameEngineEvent loginStepAction");
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
