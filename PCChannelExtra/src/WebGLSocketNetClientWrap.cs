/*
 * Lets Lua create WebGLSocketNetClient connections and listen on them through ToLua. Lua first
 * gets a BaseNetClient from CreateNetClient, then passes that object back, together with a Lua
 * function, to ListenMessage or ListenDisconnect. Those two convert the function into the matching
 * C# delegate and push back the delegate that the static method returns. ReceiveMessageDelegate is
 * also registered so Lua can build that delegate type directly, optionally bound to a self table.
 * As in the other wrappers, exceptions become Lua errors.
 */
using System;

public class WebGLSocketNetClientWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(WebGLSocketNetClient), typeof(System.Object), null);
		L.RegFunction("IsUseWebSocket", new LuaInterface.LuaCSFunction(IsUseWebSocket));
		L.RegFunction("CreateNetClient", new LuaInterface.LuaCSFunction(CreateNetClient));
		L.RegFunction("ListenMessage", new LuaInterface.LuaCSFunction(ListenMessage));
		L.RegFunction("ListenDisconnect", new LuaInterface.LuaCSFunction(ListenDisconnect));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Registered as a function, not a class: calling it from Lua builds a delegate object from
		// a Lua function.
		L.RegFunction("ReceiveMessageDelegate", new LuaInterface.LuaCSFunction(WebGLSocketNetClient_ReceiveMessageDelegate));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsUseWebSocket(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsUseWebSocket");
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:IsUseWebSocket");
			// Returned to Lua as a boolean.
			System.Boolean o = WebGLSocketNetClient.IsUseWebSocket();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CreateNetClient(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:CreateNetClient");
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:CreateNetClient");
			// The client is pushed as an object reference, which Lua has to keep and pass back to
			// the Listen functions.
			SrpEngine.WebGL.BaseNetClient o = WebGLSocketNetClient.CreateNetClient();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ListenMessage(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ListenMessage");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:ListenMessage");
			// Slot 1 must hold a BaseNetClient or a subclass of it; anything else raises a Lua
			// error.
			SrpEngine.WebGL.BaseNetClient arg0 = (SrpEngine.WebGL.BaseNetClient)LuaInterface.ToLua.CheckObject<SrpEngine.WebGL.BaseNetClient>(L, 1);
			// Slot 2 is converted to the message delegate type; ToLua accepts a Lua function here
			// and wraps it.
			WebGLSocketNetClient.ReceiveMessageDelegate arg1 = (WebGLSocketNetClient.ReceiveMessageDelegate)LuaInterface.ToLua.CheckDelegate<WebGLSocketNetClient.ReceiveMessageDelegate>(L, 2);
			// The returned delegate has a different type from the one passed in, and it is pushed
			// back to Lua for the caller to hold.
			SrpEngine.WebGL.BaseNetClient.ReceiveDelegate o = WebGLSocketNetClient.ListenMessage(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ListenDisconnect(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ListenDisconnect");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:ListenDisconnect");
			SrpEngine.WebGL.BaseNetClient arg0 = (SrpEngine.WebGL.BaseNetClient)LuaInterface.ToLua.CheckObject<SrpEngine.WebGL.BaseNetClient>(L, 1);
			// Unlike ListenMessage, the callback type here is the client's own DisconnectDelegate,
			// and the same type comes back.
			SrpEngine.WebGL.BaseNetClient.DisconnectDelegate arg1 = (SrpEngine.WebGL.BaseNetClient.DisconnectDelegate)LuaInterface.ToLua.CheckDelegate<SrpEngine.WebGL.BaseNetClient.DisconnectDelegate>(L, 2);
			SrpEngine.WebGL.BaseNetClient.DisconnectDelegate o = WebGLSocketNetClient.ListenDisconnect(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	internal static int WebGLSocketNetClient_ReceiveMessageDelegate(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:WebGLSocketNetClient_ReceiveMessageDelegate");
			// The argument count decides whether the Lua function is bound to a self table.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				// With one argument, the delegate calls the Lua function with only the delegate's
				// own arguments.
				System.Delegate d = LuaInterface.DelegateTraits<WebGLSocketNetClient.ReceiveMessageDelegate>.Create(func);
				LuaInterface.ToLua.Push(L, d);
			}
			else
			{
				// Any count other than 1 lands here, so a call with no arguments fails at this
				// check and a third argument is ignored.
				LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// Binding self makes the delegate call func with the table as its first argument,
				// which is the Lua method-call form.
				System.Delegate d = LuaInterface.DelegateTraits<WebGLSocketNetClient.ReceiveMessageDelegate>.Create(func, self);
				LuaInterface.ToLua.Push(L, d);
			}
			ToLuaProfile.AddProfileEndSample("l2c:WebGLSocketNetClient_ReceiveMessageDelegate");
			// Both branches return exactly one value, the new delegate.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

}
