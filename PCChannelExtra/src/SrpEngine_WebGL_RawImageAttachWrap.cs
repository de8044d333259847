/*
 * Exposes the texture-loading methods of RawImageAttach to Lua. Each callback checks the argument
 * count, reads the receiver from slot 1 and the arguments from later slots, calls the instance
 * method and returns 0. C# exceptions are reported as Lua errors.
 */
using System;
using LuaInterface;

public class SrpEngine_WebGL_RawImageAttachWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SrpEngine.WebGL.RawImageAttach), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("LoadTextureInId", new LuaCSFunction(LoadTextureInId));
		L.RegFunction("SetRenderingCallback", new LuaCSFunction(SetRenderingCallback));
		L.RegFunction("LoadTexture", new LuaCSFunction(LoadTexture));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadTextureInId(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:LoadTextureInId");
			// Four values are expected: the receiver, two integer ids and a callback.
			ToLua.CheckArgsCount(L, 4);
			ToLuaProfile.AddProfileEndSample("l2c:LoadTextureInId");
			SrpEngine.WebGL.RawImageAttach obj = (SrpEngine.WebGL.RawImageAttach)ToLua.CheckObject<SrpEngine.WebGL.RawImageAttach>(L, 1);
			// The double-to-int cast truncates, so an id passed as 7.9 reaches the C# method as 7.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			Action arg2 = (Action)ToLua.CheckDelegate<System.Action>(L, 4);
			obj.LoadTextureInId(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetRenderingCallback(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetRenderingCallback");
			// Three values are expected: the receiver, a callback and a string.
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:SetRenderingCallback");
			SrpEngine.WebGL.RawImageAttach obj = (SrpEngine.WebGL.RawImageAttach)ToLua.CheckObject<SrpEngine.WebGL.RawImageAttach>(L, 1);
			// The Lua function is wrapped as Action<string>. Here the callback comes before the
			// string, the reverse of the load methods, where the callback is last.
			Action<System.String> arg0 = (Action<System.String>)ToLua.CheckDelegate<System.Action<System.String>>(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.SetRenderingCallback(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadTexture(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:LoadTexture");
			ToLua.CheckArgsCount(L, 4);
			ToLuaProfile.AddProfileEndSample("l2c:LoadTexture");
			SrpEngine.WebGL.RawImageAttach obj = (SrpEngine.WebGL.RawImageAttach)ToLua.CheckObject<SrpEngine.WebGL.RawImageAttach>(L, 1);
			// Both names must be Lua strings; a number or table at slot 2 or 3 raises a Lua error.
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			Action arg2 = (Action)ToLua.CheckDelegate<System.Action>(L, 4);
			obj.LoadTexture(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
