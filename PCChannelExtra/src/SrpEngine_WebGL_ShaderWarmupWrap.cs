/*
 * Exposes the static ShaderWarmup API to Lua. No callback has a receiver, so arguments begin at
 * slot 1, and none of them pushes a result. StartWarmup picks among three overloads by argument
 * count. The other callbacks check a fixed count and forward the call directly. The wrapper keeps
 * no state of its own, so the order of calls is whatever Lua issues. C# exceptions become Lua
 * errors.
 */
using System;
using LuaInterface;

public class SrpEngine_WebGL_ShaderWarmupWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SrpEngine.WebGL.ShaderWarmup), typeof(System.Object));
		L.RegFunction("Initialize", new LuaCSFunction(Initialize));
		L.RegFunction("Clear", new LuaCSFunction(Clear));
		L.RegFunction("StartWarmup", new LuaCSFunction(StartWarmup));
		L.RegFunction("StopWarmup", new LuaCSFunction(StopWarmup));
		L.RegFunction("WamrupAll", new LuaCSFunction(WamrupAll));
		L.RegFunction("Update", new LuaCSFunction(Update));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Initialize");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Initialize");
			// Initialize takes a single AssetBundle, which CheckObject verifies before the cast.
			UnityEngine.AssetBundle arg0 = (UnityEngine.AssetBundle)ToLua.CheckObject<UnityEngine.AssetBundle>(L, 1);
			SrpEngine.WebGL.ShaderWarmup.Initialize(arg0);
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
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:Clear");
			SrpEngine.WebGL.ShaderWarmup.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartWarmup(IntPtr L)
	{
		try
		{
			// StartWarmup skips CheckArgsCount because it has overloads; the number of values on
			// the stack selects which one runs.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				SrpEngine.WebGL.ShaderWarmup.StartWarmup();
				return 0;
			}
			else if (count == 1)
			{
				// For example, StartWarmup(0.5) gives count 1 and calls StartWarmup(0.5f); the Lua
				// double is narrowed to float.
				System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
				SrpEngine.WebGL.ShaderWarmup.StartWarmup(arg0);
				return 0;
			}
			else if (count == 2)
			{
				System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				SrpEngine.WebGL.ShaderWarmup.StartWarmup(arg0, arg1);
				return 0;
			}
			// Three or more arguments match no overload and raise a Lua error that names the
			// method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: SrpEngine.WebGL.ShaderWarmup.StartWarmup");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopWarmup(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StopWarmup");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:StopWarmup");
			SrpEngine.WebGL.ShaderWarmup.StopWarmup();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int WamrupAll(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:WamrupAll");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:WamrupAll");
			// The Lua function is wrapped as an Action and handed to WamrupAll.
			Action arg0 = (Action)ToLua.CheckDelegate<System.Action>(L, 1);
			SrpEngine.WebGL.ShaderWarmup.WamrupAll(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Update");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:Update");
			SrpEngine.WebGL.ShaderWarmup.Update();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
