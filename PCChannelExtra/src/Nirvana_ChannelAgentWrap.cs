/*
 * Publishes the static ChannelAgent API to Lua as a plain library table, so scripts call its
 * functions with dot syntax and pass no self. Each function checks the exact argument count,
 * converts stack slots to C# values, calls the matching static method, and pushes at most one
 * result. The six events work as getter and setter pairs. The getter hands Lua an empty
 * EventObject tagged with a delegate type, and Lua combines it with a handler using + or -.
 * Assigning the result back runs the setter, which subscribes or unsubscribes that delegate on the
 * static event. Any C# exception is raised as a Lua error.
 */
using System;
using LuaInterface;

public class Nirvana_ChannelAgentWrap
{
	public static void Register(LuaState L)
	{
		// BeginStaticLibs builds a table rather than a class, so slot 1 holds the first real
		// parameter and the argument counts below cover only parameters.
		L.BeginStaticLibs("ChannelAgent");
		L.RegFunction("GetChannelID", GetChannelID);
		L.RegFunction("GetAgentID", GetAgentID);
		L.RegFunction("GetAliasPathMapPath", GetAliasPathMapPath);
		L.RegFunction("GetEncryptKey", GetEncryptKey);
		L.RegFunction("GetOutlog", GetOutlog);
		L.RegFunction("GetInitUrl", GetInitUrl);
		L.RegFunction("GetInitData", GetInitData);
		L.RegFunction("Initialize", Initialize);
		L.RegFunction("Login", Login);
		L.RegFunction("Reserve", Reserve);
		L.RegFunction("Logout", Logout);
		L.RegFunction("Pay", Pay);
		L.RegFunction("ReportEnterZone", ReportEnterZone);
		L.RegFunction("ReportCreateRole", ReportCreateRole);
		L.RegFunction("ReportLoginRole", ReportLoginRole);
		L.RegFunction("ReportLogoutRole", ReportLogoutRole);
		L.RegFunction("ReportLevelUp", ReportLevelUp);
		L.RegFunction("FacebookActive", FacebookActive);
		L.RegFunction("CloseSplash", CloseSplash);
		L.RegFunction("OpenGameCommunity", OpenGameCommunity);
		// Events are registered as variables so that an assignment such as ChannelAgent.LoginEvent
		// = ChannelAgent.LoginEvent + f goes through the matching set_ function.
		L.RegVar("InitializedEvent", get_InitializedEvent, set_InitializedEvent);
		L.RegVar("LoginEvent", get_LoginEvent, set_LoginEvent);
		L.RegVar("ReserveEvent", get_ReserveEvent, set_ReserveEvent);
		L.RegVar("LogoutEvent", get_LogoutEvent, set_LogoutEvent);
		L.RegVar("ExitEvent", get_ExitEvent, set_ExitEvent);
		L.RegVar("PayEvent", get_PayEvent, set_PayEvent);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannelID(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetChannelID");
			// A count of zero means any extra value fails the check, including a self passed by a
			// colon call.
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetChannelID");
			string o = Nirvana.ChannelAgent.GetChannelID();
			LuaDLL.lua_pushstring(L, o);
			// The returned 1 tells Lua how many values were pushed onto the stack.
			return 1;
		}
		catch (Exception e)
		{
			// toluaL_exception raises the C# exception as a Lua error, so Lua code can catch it
			// with pcall instead of the exception unwinding through native frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAgentID(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetAgentID");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetAgentID");
			string o = Nirvana.ChannelAgent.GetAgentID();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAliasPathMapPath(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetAliasPathMapPath");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetAliasPathMapPath");
			string o = Nirvana.ChannelAgent.GetAliasPathMapPath();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEncryptKey(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetEncryptKey");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetEncryptKey");
			string o = Nirvana.ChannelAgent.GetEncryptKey();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOutlog(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetOutlog");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetOutlog");
			bool o = Nirvana.ChannelAgent.GetOutlog();
			// GetOutlog pushes a Lua boolean, unlike the string getters around it.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInitUrl(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetInitUrl");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetInitUrl");
			string o = Nirvana.ChannelAgent.GetInitUrl();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInitData(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetInitData");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetInitData");
			string o = Nirvana.ChannelAgent.GetInitData();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Initialize");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:Initialize");
			Nirvana.ChannelAgent.Initialize();
			// The function returns 0, so the Lua call yields no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Login(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Login");
			// The single argument is the user info object, passed with dot syntax.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Login");
			// CheckObject raises a Lua error when slot 1 is not a ChannelUserInfo, so Lua must
			// pass an instance made with ChannelUserInfo.New or one received from C#.
			Nirvana.ChannelUserInfo arg0 = (Nirvana.ChannelUserInfo)ToLua.CheckObject<Nirvana.ChannelUserInfo>(L, 1);
			Nirvana.ChannelAgent.Login(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reserve(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Reserve");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Reserve");
			// CheckString reads the only argument; the call returns nothing to Lua.
			string arg0 = ToLua.CheckString(L, 1);
			Nirvana.ChannelAgent.Reserve(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Logout(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Logout");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Logout");
			Nirvana.ChannelUserInfo arg0 = (Nirvana.ChannelUserInfo)ToLua.CheckObject<Nirvana.ChannelUserInfo>(L, 1);
			// The same ChannelUserInfo object is passed by reference, so any fields Lua set on it
			// beforehand are what the agent sees.
			Nirvana.ChannelAgent.Logout(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Pay(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Pay");
			// Four arguments in order: user info, two strings and a number. For example, Pay(info,
			// a, b, 6) reaches the C# method with 6.0 as its last parameter.
			ToLua.CheckArgsCount(L, 4);
			ToLuaProfile.AddProfileEndSample("l2c:Pay");
			Nirvana.ChannelUserInfo arg0 = (Nirvana.ChannelUserInfo)ToLua.CheckObject<Nirvana.ChannelUserInfo>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			string arg2 = ToLua.CheckString(L, 3);
			// luaL_checknumber raises a Lua error for a value that is not a number. The result is
			// already a double, so the amount is not rounded.
			double arg3 = (double)LuaDLL.luaL_checknumber(L, 4);
			Nirvana.ChannelAgent.Pay(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReportEnterZone(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ReportEnterZone");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:ReportEnterZone");
			Nirvana.ChannelUserInfo arg0 = (Nirvana.ChannelUserInfo)ToLua.CheckObject<Nirvana.ChannelUserInfo>(L, 1);
			// Each Report function takes only the user info object and pushes nothing; the state
			// to report travels in that object's fields.
			Nirvana.ChannelAgent.ReportEnterZone(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReportCreateRole(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ReportCreateRole");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:ReportCreateRole");
			Nirvana.ChannelUserInfo arg0 = (Nirvana.ChannelUserInfo)ToLua.CheckObject<Nirvana.ChannelUserInfo>(L, 1);
			Nirvana.ChannelAgent.ReportCreateRole(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReportLoginRole(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ReportLoginRole");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:ReportLoginRole");
			Nirvana.ChannelUserInfo arg0 = (Nirvana.ChannelUserInfo)ToLua.CheckObject<Nirvana.ChannelUserInfo>(L, 1);
			Nirvana.ChannelAgent.ReportLoginRole(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReportLogoutRole(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ReportLogoutRole");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:ReportLogoutRole");
			Nirvana.ChannelUserInfo arg0 = (Nirvana.ChannelUserInfo)ToLua.CheckObject<Nirvana.ChannelUserInfo>(L, 1);
			Nirvana.ChannelAgent.ReportLogoutRole(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReportLevelUp(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ReportLevelUp");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:ReportLevelUp");
			Nirvana.ChannelUserInfo arg0 = (Nirvana.ChannelUserInfo)ToLua.CheckObject<Nirvana.ChannelUserInfo>(L, 1);
			Nirvana.ChannelAgent.ReportLevelUp(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FacebookActive(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:FacebookActive");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:FacebookActive");
			string arg0 = ToLua.CheckString(L, 1);
			// The string goes directly to the agent, and nothing is returned.
			Nirvana.ChannelAgent.FacebookActive(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseSplash(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:CloseSplash");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:CloseSplash");
			// No arguments and no results.
			Nirvana.ChannelAgent.CloseSplash();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenGameCommunity(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OpenGameCommunity");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:OpenGameCommunity");
			Nirvana.ChannelUserInfo arg0 = (Nirvana.ChannelUserInfo)ToLua.CheckObject<Nirvana.ChannelUserInfo>(L, 1);
			// Takes the same user info object as the Report functions.
			Nirvana.ChannelAgent.OpenGameCommunity(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_InitializedEvent(IntPtr L)
	{
		// The getter does not expose the current subscribers. It pushes a new EventObject that
		// holds only the Action<bool> type, which lets + or - in Lua turn a Lua function into a
		// delegate of that type.
		ToLua.Push(L, new EventObject(typeof(System.Action<bool>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_InitializedEvent(IntPtr L)
	{
		try
		{
			EventObject arg0 = null;

			// Only userdata is accepted at slot 2, which is what a + or - expression on an
			// EventObject produces. Assigning a plain function or nil takes the throw branch.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'Nirvana.ChannelAgent.InitializedEvent' can only appear on the left hand side of += or -= when used outside of the type 'Nirvana.ChannelAgent'");
			}

			// An op other than Add or Sub leaves the event unchanged, and the setter still returns
			// normally.
			if (arg0.op == EventOp.Add)
			{
				// The cast throws if the stored delegate is not an Action<bool>; the catch turns
				// that into a Lua error.
				Nirvana.ChannelAgent.InitializedEvent += (System.Action<bool>)arg0.func;
			}
			else if (arg0.op == EventOp.Sub)
			{
				// Removal follows C# delegate equality. If no subscribed delegate equals
				// arg0.func, the event is left as it was.
				Nirvana.ChannelAgent.InitializedEvent -= (System.Action<bool>)arg0.func;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LoginEvent(IntPtr L)
	{
		// LoginEvent uses the same pattern as InitializedEvent, with handlers that take one
		// string.
		ToLua.Push(L, new EventObject(typeof(System.Action<string>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LoginEvent(IntPtr L)
	{
		try
		{
			EventObject arg0 = null;

			// The check and the error text match InitializedEvent. Only the event name in the
			// message differs.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'Nirvana.ChannelAgent.LoginEvent' can only appear on the left hand side of += or -= when used outside of the type 'Nirvana.ChannelAgent'");
			}

			if (arg0.op == EventOp.Add)
			{
				// The handler must have been built as Action<string>; a delegate of any other type
				// fails this cast.
				Nirvana.ChannelAgent.LoginEvent += (System.Action<string>)arg0.func;
			}
			else if (arg0.op == EventOp.Sub)
			{
				Nirvana.ChannelAgent.LoginEvent -= (System.Action<string>)arg0.func;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReserveEvent(IntPtr L)
	{
		// ReserveEvent handlers also take a single string.
		ToLua.Push(L, new EventObject(typeof(System.Action<string>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ReserveEvent(IntPtr L)
	{
		try
		{
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'Nirvana.ChannelAgent.ReserveEvent' can only appear on the left hand side of += or -= when used outside of the type 'Nirvana.ChannelAgent'");
			}

			if (arg0.op == EventOp.Add)
			{
				// Subscribing the same delegate twice adds it twice, so it runs twice per raise
				// until it is removed twice.
				Nirvana.ChannelAgent.ReserveEvent += (System.Action<string>)arg0.func;
			}
			else if (arg0.op == EventOp.Sub)
			{
				Nirvana.ChannelAgent.ReserveEvent -= (System.Action<string>)arg0.func;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LogoutEvent(IntPtr L)
	{
		// LogoutEvent handlers take no arguments, so the Lua function is wrapped as a plain
		// Action.
		ToLua.Push(L, new EventObject(typeof(System.Action)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LogoutEvent(IntPtr L)
	{
		try
		{
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'Nirvana.ChannelAgent.LogoutEvent' can only appear on the left hand side of += or -= when used outside of the type 'Nirvana.ChannelAgent'");
			}

			if (arg0.op == EventOp.Add)
			{
				// The cast is to the non-generic Action, so a handler built for one of the string
				// events is rejected here.
				Nirvana.ChannelAgent.LogoutEvent += (System.Action)arg0.func;
			}
			else if (arg0.op == EventOp.Sub)
			{
				Nirvana.ChannelAgent.LogoutEvent -= (System.Action)arg0.func;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ExitEvent(IntPtr L)
	{
		// ExitEvent shares the parameterless Action type with LogoutEvent.
		ToLua.Push(L, new EventObject(typeof(System.Action)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ExitEvent(IntPtr L)
	{
		try
		{
			EventObject arg0 = null;

			// Only userdata reaches the cast below; any other value stops at the throw.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'Nirvana.ChannelAgent.ExitEvent' can only appear on the left hand side of += or -= when used outside of the type 'Nirvana.ChannelAgent'");
			}

			if (arg0.op == EventOp.Add)
			{
				Nirvana.ChannelAgent.ExitEvent += (System.Action)arg0.func;
			}
			else if (arg0.op == EventOp.Sub)
			{
				Nirvana.ChannelAgent.ExitEvent -= (System.Action)arg0.func;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PayEvent(IntPtr L)
	{
		// PayEvent handlers receive a bool and then a string, in that order.
		ToLua.Push(L, new EventObject(typeof(System.Action<bool, string>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PayEvent(IntPtr L)
	{
		try
		{
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'Nirvana.ChannelAgent.PayEvent' can only appear on the left hand side of += or -= when used outside of the type 'Nirvana.ChannelAgent'");
			}

			if (arg0.op == EventOp.Add)
			{
				// The two-parameter delegate type must match exactly; an Action<bool> from
				// InitializedEvent fails this cast.
				Nirvana.ChannelAgent.PayEvent += (System.Action<bool, string>)arg0.func;
			}
			else if (arg0.op == EventOp.Sub)
			{
				Nirvana.ChannelAgent.PayEvent -= (System.Action<bool, string>)arg0.func;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
