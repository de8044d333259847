/*
 * Makes ChannelUserInfo constructible and editable from Lua. New builds an instance, and each
 * registered field gets a getter and setter that read the instance from stack slot 1 and, in
 * setters, the new value from slot 2. The ChannelAgent functions take this object as an argument,
 * so Lua fills its fields and then passes it on. Numeric fields pass through Lua numbers, which
 * are doubles, and are truncated when written. Failures are raised as Lua errors that name the
 * field that was indexed.
 */
using System;
using LuaInterface;

public class Nirvana_ChannelUserInfoWrap
{
	public static void Register(LuaState L)
	{
		// Registering under System.Object makes this a class table with a constructor, unlike the
		// static ChannelAgent library.
		L.BeginClass(typeof(Nirvana.ChannelUserInfo), typeof(System.Object));
		// Lua calls this as ChannelUserInfo.New(); fields start with whatever the parameterless
		// constructor gives them.
		L.RegFunction("New", _CreateNirvana_ChannelUserInfo);
		// __tostring lets Lua's tostring show the instance through its C# ToString.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("ZoneID", get_ZoneID, set_ZoneID);
		L.RegVar("ZoneName", get_ZoneName, set_ZoneName);
		L.RegVar("RoleID", get_RoleID, set_RoleID);
		L.RegVar("RoleName", get_RoleName, set_RoleName);
		L.RegVar("RoleLevel", get_RoleLevel, set_RoleLevel);
		L.RegVar("Currency", get_Currency, set_Currency);
		L.RegVar("Diamond", get_Diamond, set_Diamond);
		L.RegVar("VIP", get_VIP, set_VIP);
		L.RegVar("GuildName", get_GuildName, set_GuildName);
		L.RegVar("UserID", get_UserID, set_UserID);
		L.RegVar("CreateTime", get_CreateTime, set_CreateTime);
		L.RegVar("ProductName", get_ProductName, set_ProductName);
		L.RegVar("ProductDesc", get_ProductDesc, set_ProductDesc);
		L.RegVar("Ratio", get_Ratio, set_Ratio);
		L.RegVar("paramStr", get_paramStr, set_paramStr);
		L.RegVar("RoleCapability", get_RoleCapability, set_RoleCapability);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNirvana_ChannelUserInfo(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:New");
			// The constructor takes no initial field values, so each field must be set afterwards.
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:New");
			Nirvana.ChannelUserInfo o = new Nirvana.ChannelUserInfo();
			// The object is pushed as userdata that refers to it, so later field writes from Lua
			// change this same instance.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ZoneID(IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever was found at slot 1 to the
		// error handler along with the nil-index message for this field.
		object o = null;

		try
		{
			// Slot 1 holds the instance being indexed.
			o = ToLua.ToObject(L, 1);
			// A non-ChannelUserInfo object makes this cast throw. A null passes the cast and fails
			// on the field read instead.
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			int ret = obj.ZoneID;
			// ZoneID reaches Lua as an integer.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ZoneID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ZoneID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			// luaL_checknumber raises a Lua error for a value that is not a number. The cast
			// truncates toward zero, so 12.9 stores 12 and -3.5 stores -3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// No range or sign check is made before storing.
			obj.ZoneID = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ZoneID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ZoneName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			string ret = obj.ZoneName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ZoneName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ZoneName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			// CheckString reads slot 2 as the new zone name.
			string arg0 = ToLua.CheckString(L, 2);
			obj.ZoneName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ZoneName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RoleID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			int ret = obj.RoleID;
			// Getters only read the field, so the object does not change.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RoleID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RoleID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			// Uses the same truncation as ZoneID: assigning 7.99 stores 7.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.RoleID = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RoleID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RoleName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			// The string is pushed to Lua as a copy, so changing the Lua value later does not
			// touch the field.
			string ret = obj.RoleName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RoleName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RoleName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.RoleName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RoleName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RoleLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			int ret = obj.RoleLevel;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RoleLevel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RoleLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			// A double outside the 32-bit int range has no defined result after this cast, so
			// values must stay within int bounds.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.RoleLevel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RoleLevel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Currency(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			// Currency is an int, so Lua reads back whole numbers only.
			int ret = obj.Currency;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Currency on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Currency(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			// Fractional amounts are cut off: assigning 9.99 stores 9.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Currency = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Currency on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Diamond(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			int ret = obj.Diamond;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Diamond on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Diamond(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			// Diamond uses the same int conversion as Currency.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Diamond = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Diamond on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VIP(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			int ret = obj.VIP;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index VIP on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_VIP(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			// VIP is truncated like the other int fields: 2.5 stores 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.VIP = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index VIP on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			string ret = obj.GuildName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GuildName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GuildName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			// Each string setter stores the value exactly as given, without checking its content.
			string arg0 = ToLua.CheckString(L, 2);
			obj.GuildName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GuildName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			string ret = obj.UserID;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UserID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UserID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			// UserID is a string, unlike the int ZoneID and RoleID.
			string arg0 = ToLua.CheckString(L, 2);
			obj.UserID = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UserID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CreateTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			// CreateTime is the only long field; lua_pushinteger passes it to Lua as a number.
			long ret = obj.CreateTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CreateTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CreateTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			// The value passes through a double, which holds whole numbers exactly only up to 2^53
			// (9007199254740992). Larger values are rounded before the long cast, and fractions
			// are truncated as with the int fields.
			long arg0 = (long)LuaDLL.luaL_checknumber(L, 2);
			obj.CreateTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CreateTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ProductName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			string ret = obj.ProductName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ProductName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ProductName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			// The product fields are plain strings and follow the same read and write path as
			// ZoneName.
			string arg0 = ToLua.CheckString(L, 2);
			obj.ProductName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ProductName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ProductDesc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			string ret = obj.ProductDesc;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ProductDesc on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ProductDesc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.ProductDesc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ProductDesc on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Ratio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			// Ratio is held as a string, so Lua gets it back as a string, not a number.
			string ret = obj.Ratio;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Ratio on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Ratio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Ratio = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Ratio on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_paramStr(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			// paramStr is passed through unchanged in both directions.
			string ret = obj.paramStr;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index paramStr on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_paramStr(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.paramStr = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index paramStr on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RoleCapability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			// RoleCapability is a string field, so Lua reads it back as text rather than as a
			// number.
			string ret = obj.RoleCapability;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RoleCapability on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RoleCapability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Nirvana.ChannelUserInfo obj = (Nirvana.ChannelUserInfo)o;
			// As in every setter, the instance comes from slot 1 and the value from slot 2.
			string arg0 = ToLua.CheckString(L, 2);
			obj.RoleCapability = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RoleCapability on a nil value");
		}
	}
}
