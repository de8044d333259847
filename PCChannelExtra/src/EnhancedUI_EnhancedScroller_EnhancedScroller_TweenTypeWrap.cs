/*
 * Exposes the scroller's TweenType enum to Lua as a table holding its two named values plus an
 * IntToEnum converter. It also hooks the enum into ToLua's generic check and push paths, so
 * Register must run on the LuaState before scripts use the enum.
 */
using System;
using LuaInterface;

public class EnhancedUI_EnhancedScroller_EnhancedScroller_TweenTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType));
		// A null setter makes each value read-only from Lua.
		L.RegVar("immediate", get_immediate, null);
		L.RegVar("linear", get_linear, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// With these traits set, generic ToLua code checks and pushes TweenType values through
		// CheckType and Push below.
		TypeTraits<EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType>.Check = CheckType;
		StackTraits<EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType>.Push = Push;
	}

	static void Push(IntPtr L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_immediate(IntPtr L)
	{
		ToLua.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.immediate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_linear(IntPtr L)
	{
		ToLua.Push(L, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.linear);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The Lua number is truncated to int and cast without a range check, so 1.9 becomes 1. An
		// integer with no named member still gives an enum value.
		EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType arg0 = (EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType)(int)LuaDLL.lua_tonumber(L, 1);
		ToLua.Push(L, arg0);
		return 1;
	}
}
