/*
 * Exposes the AnimatorCullingMode enum to Lua as a table of three read-only values plus IntToEnum,
 * and installs the push and type-check hooks ToLua uses for this enum.
 */
using System;
using LuaInterface;

public class UnityEngine_AnimatorCullingModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.AnimatorCullingMode));
		L.RegVar("AlwaysAnimate", get_AlwaysAnimate, null);
		L.RegVar("CullUpdateTransforms", get_CullUpdateTransforms, null);
		L.RegVar("CullCompletely", get_CullCompletely, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These hooks let generic ToLua code check and push this enum through the two helpers
		// below.
		TypeTraits<UnityEngine.AnimatorCullingMode>.Check = CheckType;
		StackTraits<UnityEngine.AnimatorCullingMode>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.AnimatorCullingMode arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.AnimatorCullingMode), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AlwaysAnimate(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.AnimatorCullingMode.AlwaysAnimate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CullUpdateTransforms(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.AnimatorCullingMode.CullUpdateTransforms);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CullCompletely(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.AnimatorCullingMode.CullCompletely);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A non-number argument reads as 0, and a fraction is truncated, so 2.9 gives 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast accepts any integer, even one that names no member.
		UnityEngine.AnimatorCullingMode o = (UnityEngine.AnimatorCullingMode)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
