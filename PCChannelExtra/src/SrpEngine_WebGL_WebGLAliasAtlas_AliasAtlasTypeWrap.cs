/*
 * Exposes the AliasAtlasType enum to Lua. Register adds the None and Alias fields and an IntToEnum
 * function. It also hooks the enum's type check and push into ToLua's generic traits.
 */
using System;
using LuaInterface;

public class SrpEngine_WebGL_WebGLAliasAtlas_AliasAtlasTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(SrpEngine.WebGL.WebGLAliasAtlas.AliasAtlasType));
		L.RegVar("None", get_None, null);
		L.RegVar("Alias", get_Alias, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These are set after EndEnum, and they let other wrapped methods check and push
		// AliasAtlasType arguments.
		TypeTraits<SrpEngine.WebGL.WebGLAliasAtlas.AliasAtlasType>.Check = CheckType;
		StackTraits<SrpEngine.WebGL.WebGLAliasAtlas.AliasAtlasType>.Push = Push;
	}

	static void Push(IntPtr L, SrpEngine.WebGL.WebGLAliasAtlas.AliasAtlasType arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(SrpEngine.WebGL.WebGLAliasAtlas.AliasAtlasType), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLAliasAtlas.AliasAtlasType.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Alias(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLAliasAtlas.AliasAtlasType.Alias);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The Lua number is truncated to an int and then cast without a range check, so 1.7
		// becomes 1. Any other integer passes through as a value with no named member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		SrpEngine.WebGL.WebGLAliasAtlas.AliasAtlasType o = (SrpEngine.WebGL.WebGLAliasAtlas.AliasAtlasType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
