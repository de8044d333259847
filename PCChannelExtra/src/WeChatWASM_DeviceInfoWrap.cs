/// <summary>
/// Exposes the nine members of a WeChatWASM.DeviceInfo object to Lua scripts as properties that can
/// be read and written. Register builds the Lua class once, binding each property name to a pair of
/// static callbacks. Each getter takes the object from Lua stack slot 1, reads one member and
/// pushes it back as a string or an integer. Each setter reads the new value from slot 2 and
/// assigns it. Every callback runs inside a begin/end profiler sample and routes any exception to
/// toluaL_exception, so none escapes into native Lua code.
/// </summary>
public class WeChatWASM_DeviceInfoWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call here sits between BeginClass and EndClass, so each one
	/// attaches to the DeviceInfo class opened on the first line.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class for DeviceInfo with object as its base type and null as the third
		// argument; the registrations below belong to it until EndClass.
		L.BeginClass(typeof(global::WeChatWASM.DeviceInfo), typeof(object), null);
		// Binds Lua's __tostring metamethod to ToLua's shared op_ToString, so converting a
		// DeviceInfo to a string in Lua goes through that helper.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a Lua property name with a getter and a setter: reading info.abi in
		// Lua calls get_abi, and assigning info.abi = v calls set_abi.
		L.RegVar("abi", new LuaInterface.LuaCSFunction(get_abi), new LuaInterface.LuaCSFunction(set_abi));
		L.RegVar("deviceAbi", new LuaInterface.LuaCSFunction(get_deviceAbi), new LuaInterface.LuaCSFunction(set_deviceAbi));
		// benchmarkLevel and memorySize are the only integer members, so their callbacks push
		// integers and check numbers; the other seven use the string routines.
		L.RegVar("benchmarkLevel", new LuaInterface.LuaCSFunction(get_benchmarkLevel), new LuaInterface.LuaCSFunction(set_benchmarkLevel));
		L.RegVar("brand", new LuaInterface.LuaCSFunction(get_brand), new LuaInterface.LuaCSFunction(set_brand));
		L.RegVar("model", new LuaInterface.LuaCSFunction(get_model), new LuaInterface.LuaCSFunction(set_model));
		L.RegVar("system", new LuaInterface.LuaCSFunction(get_system), new LuaInterface.LuaCSFunction(set_system));
		L.RegVar("platform", new LuaInterface.LuaCSFunction(get_platform), new LuaInterface.LuaCSFunction(set_platform));
		L.RegVar("cpuType", new LuaInterface.LuaCSFunction(get_cpuType), new LuaInterface.LuaCSFunction(set_cpuType));
		// Registered last, memorySize is still inside the class because EndClass has not yet run.
		L.RegVar("memorySize", new LuaInterface.LuaCSFunction(get_memorySize), new LuaInterface.LuaCSFunction(set_memorySize));
		// Closes the class opened by BeginClass; any property registered after this line would not
		// belong to DeviceInfo.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a callback that native Lua code calls directly. The int it
	/// returns is how many values it left on the Lua stack for the caller.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_abi(System.IntPtr L)
	{
		// obj is declared outside the try so the catch block can still pass whatever was fetched,
		// even null, to toluaL_exception.
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get WeChatWASM.DeviceInfo.abi");
			// Slot 1 holds the Lua value the property was indexed on, and ToObject maps it back to
			// its C# object.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(obj);
			// This line throws if obj is null or is not a DeviceInfo, and control then passes to
			// the catch below.
			string ret = ((global::WeChatWASM.DeviceInfo)obj).abi;
			// Pushing exactly one value and returning 1 makes the Lua expression info.abi evaluate
			// to that string.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get WeChatWASM.DeviceInfo.abi");
			return 1;
		}
		catch (System.Exception e)
		{
			// The exception, the fetched object and a fixed nil-index message go to
			// toluaL_exception, and its return value becomes the callback's result.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index abi on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_deviceAbi(System.IntPtr L)
	{
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get WeChatWASM.DeviceInfo.deviceAbi");
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(obj);
			// Same steps as get_abi; only the member read and the profiler label differ.
			string ret = ((global::WeChatWASM.DeviceInfo)obj).deviceAbi;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get WeChatWASM.DeviceInfo.deviceAbi");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index deviceAbi on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_benchmarkLevel(System.IntPtr L)
	{
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get WeChatWASM.DeviceInfo.benchmarkLevel");
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(obj);
			// benchmarkLevel is an int, so it is pushed with lua_pushinteger and reaches Lua as a
			// number, not a string.
			int ret = ((global::WeChatWASM.DeviceInfo)obj).benchmarkLevel;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get WeChatWASM.DeviceInfo.benchmarkLevel");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index benchmarkLevel on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_brand(System.IntPtr L)
	{
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get WeChatWASM.DeviceInfo.brand");
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(obj);
			// brand follows the same string path as abi: fetch, cast, read, push one value.
			string ret = ((global::WeChatWASM.DeviceInfo)obj).brand;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get WeChatWASM.DeviceInfo.brand");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index brand on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_model(System.IntPtr L)
	{
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get WeChatWASM.DeviceInfo.model");
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(obj);
			string ret = ((global::WeChatWASM.DeviceInfo)obj).model;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get WeChatWASM.DeviceInfo.model");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index model on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_system(System.IntPtr L)
	{
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get WeChatWASM.DeviceInfo.system");
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(obj);
			// system is read and pushed the same way; a failed cast or a null object lands in the
			// catch with the system message.
			string ret = ((global::WeChatWASM.DeviceInfo)obj).system;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get WeChatWASM.DeviceInfo.system");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index system on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_platform(System.IntPtr L)
	{
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get WeChatWASM.DeviceInfo.platform");
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(obj);
			// platform is read and pushed as a string, like the other string getters.
			string ret = ((global::WeChatWASM.DeviceInfo)obj).platform;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get WeChatWASM.DeviceInfo.platform");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index platform on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_cpuType(System.IntPtr L)
	{
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get WeChatWASM.DeviceInfo.cpuType");
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(obj);
			// cpuType is a string member and uses the same push as abi.
			string ret = ((global::WeChatWASM.DeviceInfo)obj).cpuType;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get WeChatWASM.DeviceInfo.cpuType");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index cpuType on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_memorySize(System.IntPtr L)
	{
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get WeChatWASM.DeviceInfo.memorySize");
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(obj);
			// memorySize is the second integer getter and mirrors get_benchmarkLevel.
			int ret = ((global::WeChatWASM.DeviceInfo)obj).memorySize;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get WeChatWASM.DeviceInfo.memorySize");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index memorySize on a nil value");
		}
	}

	/// <summary>
	/// Setter callback: Lua passes the object in slot 1 and the assigned value in slot 2. It
	/// returns 0 because an assignment yields nothing back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_abi(System.IntPtr L)
	{
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set WeChatWASM.DeviceInfo abi");
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(obj);
			global::WeChatWASM.DeviceInfo self = (global::WeChatWASM.DeviceInfo)obj;
			// The new value is checked before the assignment, so if CheckString rejects slot 2 the
			// code never reaches the next line and abi keeps its old value.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			self.abi = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set WeChatWASM.DeviceInfo abi");
			// Returning 0 tells Lua that nothing was pushed.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index abi on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_deviceAbi(System.IntPtr L)
	{
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set WeChatWASM.DeviceInfo deviceAbi");
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(obj);
			global::WeChatWASM.DeviceInfo self = (global::WeChatWASM.DeviceInfo)obj;
			// deviceAbi takes the same string check and assignment as abi.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			self.deviceAbi = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set WeChatWASM.DeviceInfo deviceAbi");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index deviceAbi on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_benchmarkLevel(System.IntPtr L)
	{
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set WeChatWASM.DeviceInfo benchmarkLevel");
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(obj);
			global::WeChatWASM.DeviceInfo self = (global::WeChatWASM.DeviceInfo)obj;
			// luaL_checknumber yields a double, and the cast truncates toward zero: benchmarkLevel
			// = 3.9 in Lua stores 3, and -2.7 stores -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.benchmarkLevel = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set WeChatWASM.DeviceInfo benchmarkLevel");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index benchmarkLevel on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_brand(System.IntPtr L)
	{
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set WeChatWASM.DeviceInfo brand");
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(obj);
			global::WeChatWASM.DeviceInfo self = (global::WeChatWASM.DeviceInfo)obj;
			// brand is checked as a string from slot 2 before being stored on self.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			self.brand = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set WeChatWASM.DeviceInfo brand");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index brand on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_model(System.IntPtr L)
	{
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set WeChatWASM.DeviceInfo model");
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(obj);
			global::WeChatWASM.DeviceInfo self = (global::WeChatWASM.DeviceInfo)obj;
			// model follows the same check-then-assign order as abi.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			self.model = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set WeChatWASM.DeviceInfo model");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index model on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_system(System.IntPtr L)
	{
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set WeChatWASM.DeviceInfo system");
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(obj);
			global::WeChatWASM.DeviceInfo self = (global::WeChatWASM.DeviceInfo)obj;
			// system is assigned only after slot 2 passes the string check.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			self.system = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set WeChatWASM.DeviceInfo system");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index system on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_platform(System.IntPtr L)
	{
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set WeChatWASM.DeviceInfo platform");
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(obj);
			global::WeChatWASM.DeviceInfo self = (global::WeChatWASM.DeviceInfo)obj;
			// platform is set through the same string path as the other string members.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			self.platform = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set WeChatWASM.DeviceInfo platform");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index platform on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_cpuType(System.IntPtr L)
	{
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set WeChatWASM.DeviceInfo cpuType");
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(obj);
			global::WeChatWASM.DeviceInfo self = (global::WeChatWASM.DeviceInfo)obj;
			// cpuType is checked as a string, then assigned.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			self.cpuType = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set WeChatWASM.DeviceInfo cpuType");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index cpuType on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_memorySize(System.IntPtr L)
	{
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set WeChatWASM.DeviceInfo memorySize");
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(obj);
			global::WeChatWASM.DeviceInfo self = (global::WeChatWASM.DeviceInfo)obj;
			// The double-to-int conversion is the same as in set_benchmarkLevel: memorySize =
			// 2048.5 in Lua stores 2048.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			self.memorySize = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set WeChatWASM.DeviceInfo memorySize");
			return 0;
		}
		catch (System.Exception e)
		{
			// The same fixed message is used whichever step failed, whether fetching the object or
			// reading the new memorySize value.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index memorySize on a nil value");
		}
	}
}
