/*
 * Binds UINameTable, a MonoBehaviour, to Lua. Scripts can add named GameObjects, count entries,
 * fetch a bind pair by index and read the name-to-GameObject Lookup dictionary. Each method takes
 * the table as argument 1, so Lua calls it with colon syntax. It checks the argument count and
 * types, calls the C# member and pushes one result. C# exceptions become Lua errors.
 */
using System;
using LuaInterface;

public class Nirvana_UINameTableWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Nirvana.UINameTable), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Add", Add);
		L.RegFunction("GetCount", GetCount);
		L.RegFunction("GetBindPair", GetBindPair);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Lookup", get_Lookup, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Add(IntPtr L)
	{
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:Add");
			// Exactly three stack slots are required: the table, the name and the GameObject. Any
			// other count raises a Lua error before anything is read.
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:Add");
			Nirvana.UINameTable obj = (Nirvana.UINameTable)ToLua.CheckObject(L, 1, typeof(Nirvana.UINameTable));
			string arg0 = ToLua.CheckString(L, 2);
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject(L, 3, typeof(UnityEngine.GameObject));
			bool o = obj.Add(arg0, arg1);
			// The bool returned by UINameTable.Add is pushed back as the single Lua result.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCount(IntPtr L)
	{
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:GetCount");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetCount");
			Nirvana.UINameTable obj = (Nirvana.UINameTable)ToLua.CheckObject(L, 1, typeof(Nirvana.UINameTable));
			int o = obj.GetCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBindPair(IntPtr L)
	{
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:GetBindPair");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:GetBindPair");
			Nirvana.UINameTable obj = (Nirvana.UINameTable)ToLua.CheckObject(L, 1, typeof(Nirvana.UINameTable));
			// The int cast truncates the Lua number, so an index of 2.9 reaches GetBindPair as 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Nirvana.UINameTable.BindPair o = obj.GetBindPair(arg0);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Lookup(IntPtr L)
	{
		// o is declared outside the try so the catch can pass what was read from slot 1 to the
		// error handler. The handler can then report indexing Lookup on a nil value when self was
		// missing.
		object o = null;
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:get Nirvana.UINameTable.Lookup");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			Nirvana.UINameTable obj = (Nirvana.UINameTable)o;
			System.Collections.Generic.Dictionary<string, UnityEngine.GameObject> ret = obj.Lookup;
			ToLua.PushSealed(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get Nirvana.UINameTable.Lookup");
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Lookup on a nil value");
		}
	}

}
