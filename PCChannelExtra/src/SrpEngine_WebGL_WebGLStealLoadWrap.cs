/*
 * Exposes the static members of SrpEngine.WebGL.WebGLStealLoad to Lua as a class table. Register
 * binds each callback and the two index properties under their Lua names. Each callback checks the
 * Lua argument count, converts the stack slots to C# values, forwards them to the static method
 * and returns how many values it pushed. No state lives here: stealLoadIndex and targetLoadIndex
 * are read and written directly on WebGLStealLoad, so Lua and C# see the same values.
 */
using System;
using LuaInterface;

public class SrpEngine_WebGL_WebGLStealLoadWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call until EndClass attaches to this class table, so the
		// order BeginClass, registrations, EndClass has to hold.
		L.BeginClass(typeof(SrpEngine.WebGL.WebGLStealLoad), typeof(object), null);
		L.RegFunction("ReadDataInBuffer", new LuaCSFunction(ReadDataInBuffer));
		L.RegFunction("Clear", new LuaCSFunction(Clear));
		L.RegFunction("OnRoleLevelChange", new LuaCSFunction(OnRoleLevelChange));
		L.RegFunction("SetIsUseProfSexXinshou0Load", new LuaCSFunction(SetIsUseProfSexXinshou0Load));
		L.RegFunction("SetIsUseMonsterXinshou0Load", new LuaCSFunction(SetIsUseMonsterXinshou0Load));
		L.RegFunction("SetIsUseStealLoadUIXinshou0", new LuaCSFunction(SetIsUseStealLoadUIXinshou0));
		L.RegFunction("Update", new LuaCSFunction(Update));
		L.RegFunction("StartSteal", new LuaCSFunction(StartSteal));
		// Lets Lua's tostring on this type produce the object's ToString text through
		// ToLua.op_ToString.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Binding both a getter and a setter makes the index readable and assignable from Lua as a
		// property.
		L.RegVar("stealLoadIndex", new LuaCSFunction(get_stealLoadIndex), new LuaCSFunction(set_stealLoadIndex));
		L.RegVar("targetLoadIndex", new LuaCSFunction(get_targetLoadIndex), new LuaCSFunction(set_targetLoadIndex));
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback lets an ahead-of-time build hand this static method to native Lua as a C
	/// function pointer; every callback in these wrappers carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadDataInBuffer(IntPtr L)
	{
		// The catch turns any managed exception from the conversions or from WebGLStealLoad into a
		// Lua error through toluaL_exception, so it never unwinds through native Lua frames.
		try
		{
			// The profiling sample opens and closes around the argument-count check only; the
			// conversions and the call after it run outside the sample.
			ToLuaProfile.AddProfileBeginSample("l2c:ReadDataInBuffer");
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:ReadDataInBuffer");
			byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
			// Lua numbers arrive as double and the cast truncates toward zero, so
			// ReadDataInBuffer(buf, 3.9, -1.5) passes 3 and -1.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
			SrpEngine.WebGL.WebGLStealLoad.ReadDataInBuffer(arg0, arg1, arg2);
			// Returning 0 tells Lua that no results were pushed.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Clear");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:Clear");
			SrpEngine.WebGL.WebGLStealLoad.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRoleLevelChange(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnRoleLevelChange");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:OnRoleLevelChange");
			SrpEngine.WebGL.WebGLStealLoad.OnRoleLevelChange();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsUseProfSexXinshou0Load(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsUseProfSexXinshou0Load");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsUseProfSexXinshou0Load");
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			SrpEngine.WebGL.WebGLStealLoad.SetIsUseProfSexXinshou0Load(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsUseMonsterXinshou0Load(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsUseMonsterXinshou0Load");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsUseMonsterXinshou0Load");
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			SrpEngine.WebGL.WebGLStealLoad.SetIsUseMonsterXinshou0Load(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsUseStealLoadUIXinshou0(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsUseStealLoadUIXinshou0");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsUseStealLoadUIXinshou0");
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			SrpEngine.WebGL.WebGLStealLoad.SetIsUseStealLoadUIXinshou0(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Update");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:Update");
			SrpEngine.WebGL.WebGLStealLoad.Update();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartSteal(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StartSteal");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:StartSteal");
			SrpEngine.WebGL.WebGLStealLoad.StartSteal();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_stealLoadIndex(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get SrpEngine.WebGL.WebGLStealLoad.stealLoadIndex");
			// The static field is read at call time and pushed as a Lua integer; returning 1 tells
			// Lua one value is on the stack.
			LuaDLL.lua_pushinteger(L, SrpEngine.WebGL.WebGLStealLoad.stealLoadIndex);
			ToLuaProfile.AddProfileEndSample("l2c:get SrpEngine.WebGL.WebGLStealLoad.stealLoadIndex");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetLoadIndex(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get SrpEngine.WebGL.WebGLStealLoad.targetLoadIndex");
			LuaDLL.lua_pushinteger(L, SrpEngine.WebGL.WebGLStealLoad.targetLoadIndex);
			ToLuaProfile.AddProfileEndSample("l2c:get SrpEngine.WebGL.WebGLStealLoad.targetLoadIndex");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_stealLoadIndex(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set SrpEngine.WebGL.WebGLStealLoad stealLoadIndex");
			// The assigned value sits in slot 2 and is truncated to int, so assigning 7.8 stores
			// 7.
			SrpEngine.WebGL.WebGLStealLoad.stealLoadIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:set SrpEngine.WebGL.WebGLStealLoad stealLoadIndex");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetLoadIndex(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set SrpEngine.WebGL.WebGLStealLoad targetLoadIndex");
			// Same truncation as stealLoadIndex; the value goes straight into WebGLStealLoad with
			// no range check in this wrapper.
			SrpEngine.WebGL.WebGLStealLoad.targetLoadIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:set SrpEngine.WebGL.WebGLStealLoad targetLoadIndex");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
