/*
 * Exposes the GroundType enum to Lua as read-only fields, one per member, plus IntToEnum for
 * turning a number back into the enum. Register also installs the type check and push hooks, so
 * other bound methods can take or return GroundType values.
 */
using System;
using LuaInterface;

public class GroundTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(GroundType));
		L.RegVar("None", get_None, null);
		L.RegVar("Normal", get_Normal, null);
		L.RegVar("Road", get_Road, null);
		L.RegVar("Water", get_Water, null);
		L.RegVar("Building", get_Building, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// Installing these hooks lets generic ToLua argument checks and pushes of GroundType go
		// through CheckType and Push instead of a slower generic path.
		TypeTraits<GroundType>.Check = CheckType;
		StackTraits<GroundType>.Push = Push;
	}

	static void Push(IntPtr L, GroundType arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(GroundType), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, GroundType.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Normal(IntPtr L)
	{
		ToLua.Push(L, GroundType.Normal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Road(IntPtr L)
	{
		ToLua.Push(L, GroundType.Road);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Water(IntPtr L)
	{
		ToLua.Push(L, GroundType.Water);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Building(IntPtr L)
	{
		ToLua.Push(L, GroundType.Building);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The int cast does not check range. An input of 7 pushes GroundType value 7 even though
		// no member has that value, and 2.8 becomes 2, which is Road.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		GroundType o = (GroundType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
