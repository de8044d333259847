/*
 * Exposes WebGLMemory to Lua as a class deriving from System.Object with one static call,
 * SetMemoryThreshold, plus a __tostring metamethod. The wrapper forwards four numeric Lua
 * arguments to the engine method.
 */
using System;
using LuaInterface;

public class SrpEngine_WebGL_WebGLMemoryWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SrpEngine.WebGL.WebGLMemory), typeof(System.Object), null);
		L.RegFunction("SetMemoryThreshold", SetMemoryThreshold);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMemoryThreshold(IntPtr L)
	{
		try
		{
            ToLuaProfile.AddProfileBeginSample("l2c:SetMemoryThreshold");
            // Requires exactly four arguments.
            ToLua.CheckArgsCount(L, 4);
            ToLuaProfile.AddProfileEndSample("l2c:SetMemoryThreshold");
            // luaL_checknumber raises a Lua error when an argument is not a number; the int cast
            // truncates any fraction.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
            int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
            int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
            int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
            SrpEngine.WebGL.WebGLMemory.SetMemoryThreshold(arg0, arg1, arg2, arg3);
            return 0;
		}
		catch(Exception e)
		{
			// Any C# exception is turned into a Lua error instead of escaping into the native Lua
			// call.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
