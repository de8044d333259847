/*
 * Exposes the QingGongState enum to Lua. Register adds one read-only field per member and an
 * IntToEnum function. It also hooks the enum's type check and push into ToLua's generic traits.
 */
using System;
using LuaInterface;

public class QingGongStateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(QingGongState));
		L.RegVar("None", get_None, null);
		L.RegVar("Up", get_Up, null);
		L.RegVar("Down", get_Down, null);
		L.RegVar("Land", get_Land, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These are set after EndEnum, and they let other wrapped methods check and push
		// QingGongState arguments.
		TypeTraits<QingGongState>.Check = CheckType;
		StackTraits<QingGongState>.Push = Push;
	}

	static void Push(IntPtr L, QingGongState arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(QingGongState), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, QingGongState.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Up(IntPtr L)
	{
		ToLua.Push(L, QingGongState.Up);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Down(IntPtr L)
	{
		ToLua.Push(L, QingGongState.Down);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Land(IntPtr L)
	{
		ToLua.Push(L, QingGongState.Land);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The Lua number is truncated to an int and then cast, so 2.9 becomes 2, which is Down.
		// The cast checks no range, so 9 passes through as a value with no named member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		QingGongState o = (QingGongState)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
