/*
 * Publishes the Nirvana.LocalNotification.CalendarUnit enum to Lua as a table of six read-only
 * values plus an IntToEnum converter. Register also installs CheckType and Push in ToLua's
 * per-type traits, so typed marshalling of this enum goes through them.
 */
using System;
using LuaInterface;

public class Nirvana_LocalNotification_CalendarUnitWrap
{ 
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(Nirvana.LocalNotification.CalendarUnit));
		// The null setter makes each value read-only from Lua.
		L.RegVar("Era", get_Era, null);
		L.RegVar("Day", get_Day, null);
		L.RegVar("Hour", get_Hour, null);
		L.RegVar("Minute", get_Minute, null);
		L.RegVar("Second", get_Second, null);
		L.RegVar("Week", get_Week, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<Nirvana.LocalNotification.CalendarUnit>.Check = CheckType;
		StackTraits<Nirvana.LocalNotification.CalendarUnit>.Push = Push;
	}

	static void Push(IntPtr L, Nirvana.LocalNotification.CalendarUnit arg)
	{
		ToLua.Push(L, arg);
	}
	
	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(Nirvana.LocalNotification.CalendarUnit), L, pos);
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]	
	static int get_Era(IntPtr L)
	{
		ToLua.Push(L, Nirvana.LocalNotification.CalendarUnit.Era);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]	
	static int get_Day(IntPtr L)
	{
		ToLua.Push(L, Nirvana.LocalNotification.CalendarUnit.Day);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]	
	static int get_Hour(IntPtr L)
	{
		ToLua.Push(L, Nirvana.LocalNotification.CalendarUnit.Hour);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]	
	static int get_Minute(IntPtr L)
	{
		ToLua.Push(L, Nirvana.LocalNotification.CalendarUnit.Minute);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]	
	static int get_Second(IntPtr L)
	{
		ToLua.Push(L, Nirvana.LocalNotification.CalendarUnit.Second);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]	
	static int get_Week(IntPtr L)
	{
		ToLua.Push(L, Nirvana.LocalNotification.CalendarUnit.Week);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a non-numeric argument, and the cast truncates toward zero, so
		// 3.9 becomes 3.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// Casting an int to an enum does no validation, so a number matching no declared member
		// still produces a CalendarUnit value.
		Nirvana.LocalNotification.CalendarUnit o = (Nirvana.LocalNotification.CalendarUnit)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
