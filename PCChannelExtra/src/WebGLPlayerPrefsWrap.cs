/*
 * Exposes the static key-value store WebGLPlayerPrefs to Lua through ToLua. Register declares the
 * class and binds each Lua-visible name to one static callback below, plus two read-write integer
 * fields. Each callback takes the same path: check its arguments on the Lua stack, convert them to
 * C# types, call the matching static member, push any result, and return how many values it left
 * on the stack. A C# exception inside a callback becomes a Lua error through toluaL_exception
 * instead of crossing the native boundary. The getters that take an optional default choose their
 * overload by argument count rather than by checking one fixed count.
 */
using System;

public class WebGLPlayerPrefsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class table; everything registered before EndClass belongs to this class, so
		// new bindings must go between these two calls.
		L.BeginClass(typeof(WebGLPlayerPrefs), typeof(System.Object), null);
		L.RegFunction("SetInt", new LuaInterface.LuaCSFunction(SetInt));
		L.RegFunction("GetInt", new LuaInterface.LuaCSFunction(GetInt));
		L.RegFunction("SetString", new LuaInterface.LuaCSFunction(SetString));
		L.RegFunction("GetString", new LuaInterface.LuaCSFunction(GetString));
		L.RegFunction("SetFloat", new LuaInterface.LuaCSFunction(SetFloat));
		L.RegFunction("GetFloat", new LuaInterface.LuaCSFunction(GetFloat));
		L.RegFunction("DeleteKey", new LuaInterface.LuaCSFunction(DeleteKey));
		L.RegFunction("HasKey", new LuaInterface.LuaCSFunction(HasKey));
		L.RegFunction("Save", new LuaInterface.LuaCSFunction(Save));
		// Lets Lua's tostring() on a WebGLPlayerPrefs value go through ToLua's generic converter.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Fields are exposed as properties: reading totalTimes in Lua calls the getter, and
		// assigning to it calls the setter.
		L.RegVar("totalTimes", new LuaInterface.LuaCSFunction(get_totalTimes), new LuaInterface.LuaCSFunction(set_totalTimes));
		L.RegVar("totalSize", new LuaInterface.LuaCSFunction(get_totalSize), new LuaInterface.LuaCSFunction(set_totalSize));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback target, which AOT builds such as
	/// WebGL need before Lua can call it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetInt(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetInt");
			// Exactly two arguments, key then value; any other count raises a Lua error before
			// anything is stored.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetInt");
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// Lua numbers arrive as double and the cast truncates toward zero, so SetInt("k", 3.7)
			// stores 3 and -2.5 stores -2; a non-number raises a Lua error.
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			WebGLPlayerPrefs.SetInt(arg0, arg1);
			// Returns 0 because nothing is pushed back to Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			// Converts the exception into a Lua error so it reaches the Lua caller instead of
			// unwinding through native code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetInt(IntPtr L)
	{
		try
		{
			// The argument count picks the overload, since Lua callers may leave out the default.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
				// Key only, so 0 is passed as the default.
				System.Int32 o = WebGLPlayerPrefs.GetInt(arg0, 0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2)
			{
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
				// The caller's default, truncated the same way as in SetInt.
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 o = WebGLPlayerPrefs.GetInt(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			// Zero arguments, or three or more, fall through to here and raise a Lua error that
			// names the method.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WebGLPlayerPrefs.GetInt");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetString(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetString");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetString");
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
			WebGLPlayerPrefs.SetString(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetString(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
				// Key only, so an empty string is passed as the default.
				System.String o = WebGLPlayerPrefs.GetString(arg0, "");
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 2)
			{
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
				System.String o = WebGLPlayerPrefs.GetString(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WebGLPlayerPrefs.GetString");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetFloat(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetFloat");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetFloat");
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// Narrowing to float loses precision: 0.1 from Lua is stored as the nearest float,
			// which reads back as about 0.100000001490116.
			System.Single arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			WebGLPlayerPrefs.SetFloat(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetFloat(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
				System.Single o = WebGLPlayerPrefs.GetFloat(arg0, 0f);
				// The float widens to double for Lua, so a stored 0.1f comes back as about
				// 0.100000001490116, not 0.1.
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 2)
			{
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
				System.Single arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single o = WebGLPlayerPrefs.GetFloat(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WebGLPlayerPrefs.GetFloat");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteKey(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:DeleteKey");
			// One argument, the key to remove; any other count raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:DeleteKey");
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			WebGLPlayerPrefs.DeleteKey(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int HasKey(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:HasKey");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:HasKey");
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.Boolean o = WebGLPlayerPrefs.HasKey(arg0);
			// Pushed as a Lua boolean, so Lua can test it directly instead of comparing with 0.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Save(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Save");
			// Takes no arguments; a call with any argument raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:Save");
			WebGLPlayerPrefs.Save();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_totalTimes(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get WebGLPlayerPrefs.totalTimes");
			// Pushes the current field value as a Lua integer and returns that one value.
			LuaInterface.LuaDLL.lua_pushinteger(L, WebGLPlayerPrefs.totalTimes);
			ToLuaProfile.AddProfileEndSample("l2c:get WebGLPlayerPrefs.totalTimes");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_totalSize(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get WebGLPlayerPrefs.totalSize");
			LuaInterface.LuaDLL.lua_pushinteger(L, WebGLPlayerPrefs.totalSize);
			ToLuaProfile.AddProfileEndSample("l2c:get WebGLPlayerPrefs.totalSize");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_totalTimes(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set WebGLPlayerPrefs totalTimes");
			// The assigned value is read from stack index 2, and index 1 is not read here; it is
			// truncated like SetInt, so assigning 4.9 stores 4.
			WebGLPlayerPrefs.totalTimes = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:set WebGLPlayerPrefs totalTimes");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_totalSize(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set WebGLPlayerPrefs totalSize");
			// Same conversion as totalTimes: a non-number raises a Lua error and fractions are
			// dropped.
			WebGLPlayerPrefs.totalSize = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:set WebGLPlayerPrefs totalSize");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

}
