/*
 * Makes the LoadResult enum readable from Lua in the same way as the other enum wrappers. Register
 * fills an enum table with one read-only getter per outcome and an IntToEnum converter. It then
 * sets the LoadResult type-check and push hooks to this class's CheckType and Push.
 */
using System;
using LuaInterface;

public class SrpEngine_WebGL_WebGLLoadUtility_LoadResultWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(SrpEngine.WebGL.WebGLLoadUtility.LoadResult));
		// With a null setter, Lua can read these outcome values but gets no setter to change them.
		L.RegVar("Succ", get_Succ, null);
		L.RegVar("NotExists", get_NotExists, null);
		L.RegVar("ErrorFile", get_ErrorFile, null);
		L.RegVar("BadError", get_BadError, null);
		L.RegVar("ExceptionFile", get_ExceptionFile, null);
		L.RegVar("Cancel", get_Cancel, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// Set after EndEnum so the table is complete before marshalling code starts using these
		// hooks.
		TypeTraits<SrpEngine.WebGL.WebGLLoadUtility.LoadResult>.Check = CheckType;
		StackTraits<SrpEngine.WebGL.WebGLLoadUtility.LoadResult>.Push = Push;
	}

	static void Push(IntPtr L, SrpEngine.WebGL.WebGLLoadUtility.LoadResult arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		// Checks whether stack index pos holds something ToLua accepts as a LoadResult.
		return TypeChecker.CheckEnumType(typeof(SrpEngine.WebGL.WebGLLoadUtility.LoadResult), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Succ(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadResult.Succ);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NotExists(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadResult.NotExists);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ErrorFile(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadResult.ErrorFile);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BadError(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadResult.BadError);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ExceptionFile(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadResult.ExceptionFile);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Cancel(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadResult.Cancel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double that is cast directly, so a fractional input truncates and
		// any integer is accepted even if no outcome has that value.
		SrpEngine.WebGL.WebGLLoadUtility.LoadResult arg0 = (SrpEngine.WebGL.WebGLLoadUtility.LoadResult)LuaDLL.lua_tonumber(L, 1);
		ToLua.Push(L, arg0);
		return 1;
	}
}
