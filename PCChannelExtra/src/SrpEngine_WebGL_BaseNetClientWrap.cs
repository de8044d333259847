/*
 * Exposes a networking client type to Lua. Register builds the class table, and each static method
 * below is a Lua-callable function that reads its arguments from the Lua stack, forwards them to
 * the client and returns how many values it pushed back. Instance methods take the client object
 * in stack slot 1. SetUseProcessBudgetLimit and the totalTransportSize variable act on the type
 * itself. Connect accepts an optional callback, which Lua can build with the ConnectDelegate
 * function, and every entry point reports C# exceptions to Lua as errors.
 */
using System;
using Nirvana;
using LuaInterface;

public class SrpEngine_WebGL_BaseNetClientWrap
{
	/// <summary>
	/// Order matters here. RegFunction and RegVar attach members only to the class opened by
	/// BeginClass, and EndClass closes it, so new members must be added between those two calls.
	/// The class is declared with System.Object as its base type.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SrpEngine.WebGL.BaseNetClient), typeof(System.Object));
		L.RegFunction("SetUseProcessBudgetLimit", SetUseProcessBudgetLimit);
		L.RegFunction("SetStopProcess", SetStopProcess);
		L.RegFunction("Connect", Connect);
		L.RegFunction("Disconnect", Disconnect);
		L.RegFunction("Clear", Clear);
		L.RegFunction("StartReceive", StartReceive);
		L.RegFunction("SetReadMsgMaxCount", SetReadMsgMaxCount);
		L.RegFunction("SendMsg", SendMsg);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Registered as a variable, so Lua reads and writes it like a field. Reads go through
		// get_totalTransportSize and writes go through set_totalTransportSize.
		L.RegVar("totalTransportSize", get_totalTransportSize, set_totalTransportSize);
		// Lets Lua wrap a Lua function, optionally with a table, into a ConnectDelegate that can
		// then be passed as Connect's fifth argument.
		L.RegFunction("ConnectDelegate", SrpEngine_WebGL_BaseNetClient_ConnectDelegate);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetUseProcessBudgetLimit(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetUseProcessBudgetLimit");
            // Exactly one argument is required. The setting is static, so no client object is
            // taken from the stack.
            ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetUseProcessBudgetLimit");
			bool _useLimit = LuaDLL.luaL_checkboolean(L, 1);
			SrpEngine.WebGL.BaseNetClient.SetUseProcessBudgetLimit(_useLimit);
			// Returning 0 tells Lua that no values were pushed as results.
			return 0;
		}
		catch (Exception e)
		{
			// The exception is reported to Lua as an error instead of escaping this callback.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetStopProcess(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetStopProcess");
            // Two arguments are required: the client object in slot 1 and the flag in slot 2.
            ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetStopProcess");
			SrpEngine.WebGL.BaseNetClient obj = (SrpEngine.WebGL.BaseNetClient)ToLua.CheckObject<SrpEngine.WebGL.BaseNetClient>(L, 1);
			bool _isStop = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetStopProcess(_isStop);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Connect(IntPtr L)
	{
		try
		{
			// Connect has no fixed arity, so the branch is chosen by the number of values on the
			// stack.
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				SrpEngine.WebGL.BaseNetClient obj = (SrpEngine.WebGL.BaseNetClient)ToLua.CheckObject<SrpEngine.WebGL.BaseNetClient>(L, 1);
				string _address = ToLua.CheckString(L, 2);
				// Lua numbers arrive as doubles, and the cast truncates toward zero, so 8080.7
				// becomes port 8080.
				int _port = (int)LuaDLL.luaL_checknumber(L, 3);
				bool _isTCP = LuaDLL.luaL_checkboolean(L, 4);
				// With four arguments, no connect callback is passed.
				obj.Connect(_address, _port, _isTCP, null);
				return 0;
			}
			else if (count == 5)
			{
				SrpEngine.WebGL.BaseNetClient obj = (SrpEngine.WebGL.BaseNetClient)ToLua.CheckObject<SrpEngine.WebGL.BaseNetClient>(L, 1);
				string _address = ToLua.CheckString(L, 2);
				int _port = (int)LuaDLL.luaL_checknumber(L, 3);
				bool _isTCP = LuaDLL.luaL_checkboolean(L, 4);
				// The fifth argument must convert to a ConnectDelegate, for example one built with
				// the ConnectDelegate function registered above.
				SrpEngine.WebGL.BaseNetClient.ConnectDelegate _onConnect = (SrpEngine.WebGL.BaseNetClient.ConnectDelegate)ToLua.CheckDelegate<SrpEngine.WebGL.BaseNetClient.ConnectDelegate>(L, 5);
				obj.Connect(_address, _port, _isTCP, _onConnect);
				return 0;
			}
			else
			{
				// Any count other than four or five raises a Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: SrpEngine.WebGL.BaseNetClient.Connect");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Disconnect(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Disconnect");
            ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Disconnect");
			SrpEngine.WebGL.BaseNetClient obj = (SrpEngine.WebGL.BaseNetClient)ToLua.CheckObject<SrpEngine.WebGL.BaseNetClient>(L, 1);
			obj.Disconnect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Clear");
            ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Clear");
			SrpEngine.WebGL.BaseNetClient obj = (SrpEngine.WebGL.BaseNetClient)ToLua.CheckObject<SrpEngine.WebGL.BaseNetClient>(L, 1);
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartReceive(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StartReceive");
            ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:StartReceive");
			SrpEngine.WebGL.BaseNetClient obj = (SrpEngine.WebGL.BaseNetClient)ToLua.CheckObject<SrpEngine.WebGL.BaseNetClient>(L, 1);
			obj.StartReceive();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetReadMsgMaxCount(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetReadMsgMaxCount");
            // Three arguments are required: the client, a per-frame limit and an overall limit,
            // both truncated to int.
            ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:SetReadMsgMaxCount");
			SrpEngine.WebGL.BaseNetClient obj = (SrpEngine.WebGL.BaseNetClient)ToLua.CheckObject<SrpEngine.WebGL.BaseNetClient>(L, 1);
			int _maxCountPerFrame = (int)LuaDLL.luaL_checknumber(L, 2);
			int _maxCount = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetReadMsgMaxCount(_maxCountPerFrame, _maxCount);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SendMsg(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SendMsg");
            ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SendMsg");
			SrpEngine.WebGL.BaseNetClient obj = (SrpEngine.WebGL.BaseNetClient)ToLua.CheckObject<SrpEngine.WebGL.BaseNetClient>(L, 1);
			// Slot 2 is read as a byte buffer and handed to SendMsg as a byte array.
			byte[] _data = ToLua.CheckByteBuffer(L, 2);
			obj.SendMsg(_data);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_totalTransportSize(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get SrpEngine.WebGL.BaseNetClient.totalTransportSize");
			// Reads the static counter and pushes it as a Lua integer. Returning 1 makes it the
			// single result.
			LuaDLL.lua_pushinteger(L, SrpEngine.WebGL.BaseNetClient.totalTransportSize);
			ToLuaProfile.AddProfileEndSample("l2c:get SrpEngine.WebGL.BaseNetClient.totalTransportSize");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_totalTransportSize(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set SrpEngine.WebGL.BaseNetClient totalTransportSize");
			// The new value is taken from slot 2, and slot 1 is not read here. The number is
			// truncated to int before it is stored on the type.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			SrpEngine.WebGL.BaseNetClient.totalTransportSize = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set SrpEngine.WebGL.BaseNetClient totalTransportSize");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	internal static int SrpEngine_WebGL_BaseNetClient_ConnectDelegate(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SrpEngine_WebGL_BaseNetClient_ConnectDelegate");
            // One argument wraps only the function. Any other count takes the second branch, which
            // also requires a table in slot 2 and passes it to Create together with the function.
            int count = LuaDLL.lua_gettop(L);
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);

            if (count == 1)
            {
                Delegate ret = DelegateTraits<SrpEngine.WebGL.BaseNetClient.ConnectDelegate>.Create(arg0);
                ToLua.Push(L, ret);
            }
            else
            {
                LuaTable obj = ToLua.CheckLuaTable(L, 2);
                Delegate ret = DelegateTraits<SrpEngine.WebGL.BaseNetClient.ConnectDelegate>.Create(arg0, obj);
                ToLua.Push(L, ret);
            }
			ToLuaProfile.AddProfileEndSample("l2c:SrpEngine_WebGL_BaseNetClient_ConnectDelegate");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
