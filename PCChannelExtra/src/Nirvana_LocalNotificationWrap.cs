/*
 * Publishes Nirvana.LocalNotification to Lua as the LocalNotification table, with send,
 * repeating-send and cancel functions. The fixed-arity callbacks check the exact argument count.
 * CancelAllNotifications instead picks a C# overload by how many arguments Lua passed. Numeric
 * arguments arrive as Lua doubles and are truncated to int or long by casts.
 */
using System;
using LuaInterface;

public class Nirvana_LocalNotificationWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("LocalNotification");
		L.RegFunction("SendNotification", SendNotification);
		L.RegFunction("SendRepeatingNotification", SendRepeatingNotification);
		L.RegFunction("CancelNotification", CancelNotification);
		L.RegFunction("CancelAllNotifications", CancelAllNotifications);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendNotification(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SendNotification");
			ToLua.CheckArgsCount(L, 4);
			ToLuaProfile.AddProfileEndSample("l2c:SendNotification");
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			// The second argument is cast to long rather than int, so it keeps a wider range than
			// the first argument; 1.5 still truncates to 1.
			long arg1 = (long)LuaDLL.luaL_checknumber(L, 2);
			string arg2 = ToLua.CheckString(L, 3);
			string arg3 = ToLua.CheckString(L, 4);
			Nirvana.LocalNotification.SendNotification(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendRepeatingNotification(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SendRepeatingNotification");
			ToLua.CheckArgsCount(L, 5);
			ToLuaProfile.AddProfileEndSample("l2c:SendRepeatingNotification");
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			long arg1 = (long)LuaDLL.luaL_checknumber(L, 2);
			// The third argument must be a Lua value that ToLua recognizes as CalendarUnit, and
			// CheckObject checks it against that enum type.
			Nirvana.LocalNotification.CalendarUnit arg2 = (Nirvana.LocalNotification.CalendarUnit)ToLua.CheckObject(L, 3, typeof(Nirvana.LocalNotification.CalendarUnit));
			string arg3 = ToLua.CheckString(L, 4);
			string arg4 = ToLua.CheckString(L, 5);
			Nirvana.LocalNotification.SendRepeatingNotification(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CancelNotification(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:CancelNotification");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:CancelNotification");
			// The single number is truncated to int, so 7.9 cancels as 7.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			Nirvana.LocalNotification.CancelNotification(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CancelAllNotifications(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of arguments Lua passed.
			int count = LuaDLL.lua_gettop(L);

			// With zero arguments the parameterless overload runs; with one, the int overload
			// runs, so CancelAllNotifications(3) takes the second branch.
			if (count == 0)
			{
				Nirvana.LocalNotification.CancelAllNotifications();
				return 0;
			}
			else if (count == 1)
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				Nirvana.LocalNotification.CancelAllNotifications(arg0);
				return 0;
			}
			else
			{
				// Two or more arguments match no overload and raise a Lua error with this message.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Nirvana.LocalNotification.CancelAllNotifications");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
