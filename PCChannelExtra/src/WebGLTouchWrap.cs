/*
 * Exposes three static WebGLTouch members to Lua through ToLua: the touch count, the phase of one
 * touch, and a boolean switch. Each callback checks for an exact argument count, converts Lua
 * values to C# types, calls the static method and pushes any result back; exceptions become Lua
 * errors.
 */
using System;

public class WebGLTouchWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(WebGLTouch), typeof(System.Object), null);
		L.RegFunction("GetTouchCount", new LuaInterface.LuaCSFunction(GetTouchCount));
		L.RegFunction("GetTouchPhase", new LuaInterface.LuaCSFunction(GetTouchPhase));
		L.RegFunction("SetIsUseRaycastStopOptimize", new LuaInterface.LuaCSFunction(SetIsUseRaycastStopOptimize));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetTouchCount(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetTouchCount");
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetTouchCount");
			// Pushed as a Lua integer.
			System.Int32 o = WebGLTouch.GetTouchCount();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetTouchPhase(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetTouchPhase");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetTouchPhase");
			// The touch index arrives as a double and is truncated toward zero, so 1.9 becomes 1;
			// a non-number raises a Lua error.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			UnityEngine.TouchPhase o = WebGLTouch.GetTouchPhase(arg0);
			// The TouchPhase enum goes through ToLua.Push instead of lua_pushinteger, so Lua
			// receives it the way ToLua represents enums.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetIsUseRaycastStopOptimize(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsUseRaycastStopOptimize");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsUseRaycastStopOptimize");
			// A non-boolean argument raises a Lua error.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			WebGLTouch.SetIsUseRaycastStopOptimize(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

}
