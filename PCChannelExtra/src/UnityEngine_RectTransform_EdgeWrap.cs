/*
 * Exposes the nested enum UnityEngine.RectTransform.Edge to Lua as a read-only table of Left,
 * Right, Top and Bottom plus IntToEnum. It then sets CheckType and Push as the type's TypeTraits
 * and StackTraits hooks.
 */
using System;
using LuaInterface;

public class UnityEngine_RectTransform_EdgeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.RectTransform.Edge));
		L.RegVar("Left", get_Left, null);
		L.RegVar("Right", get_Right, null);
		L.RegVar("Top", get_Top, null);
		L.RegVar("Bottom", get_Bottom, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These hooks are plain static assignments, so calling Register again simply replaces them
		// with the same delegates.
		TypeTraits<UnityEngine.RectTransform.Edge>.Check = CheckType;
		StackTraits<UnityEngine.RectTransform.Edge>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.RectTransform.Edge arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.RectTransform.Edge), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Left(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RectTransform.Edge.Left);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Right(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RectTransform.Edge.Right);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Top(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RectTransform.Edge.Top);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Bottom(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RectTransform.Edge.Bottom);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A non-number argument reads as 0, and 2.5 truncates to 2. The enum cast keeps any int.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.RectTransform.Edge o = (UnityEngine.RectTransform.Edge)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
