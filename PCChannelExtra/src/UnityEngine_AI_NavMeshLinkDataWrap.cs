/*
 * Exposes Unity's NavMeshLinkData struct to Lua through ToLua. Register declares the type, a New
 * constructor, a tostring hook and seven fields, each with a getter and setter callback. Each
 * getter takes the struct from Lua stack slot 1, unboxes it into a local copy, pushes one field
 * and returns one result. Each setter unboxes the same way, assigns the value from slot 2 to that
 * copy, then writes the whole struct back into slot 1, because an edit to a struct copy otherwise
 * never reaches Lua. Every callback brackets its work with profiler samples and turns a thrown
 * exception into a Lua error.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UnityEngine_AI_NavMeshLinkDataWrap
{
	/// <summary>
	/// Must run before any script touches the type. BeginClass and EndClass bracket all the
	/// registrations, and the null second argument gives the class no base type.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AI.NavMeshLinkData), null);
		L.RegFunction("New", _CreateUnityEngine_AI_NavMeshLinkData);
		// Lets tostring(link) in Lua produce text through the shared ToLua formatter instead of a
		// bare userdata address.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar ties a field name to its getter and setter, so a Lua read like link.width
		// and a write like link.width = 2 route to the callbacks below.
		L.RegVar("startPosition", get_startPosition, set_startPosition);
		L.RegVar("endPosition", get_endPosition, set_endPosition);
		L.RegVar("costModifier", get_costModifier, set_costModifier);
		L.RegVar("bidirectional", get_bidirectional, set_bidirectional);
		L.RegVar("width", get_width, set_width);
		L.RegVar("area", get_area, set_area);
		L.RegVar("agentTypeID", get_agentTypeID, set_agentTypeID);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_AI_NavMeshLinkData(IntPtr L)
	{
		// A default struct has both positions at the zero vector, every number at 0 and
		// bidirectional false, so scripts fill in fields after calling New.
		var returnValue = new UnityEngine.AI.NavMeshLinkData();
		ToLua.PushValue(L, returnValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startPosition(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.AI.NavMeshLinkData.startPosition");
			// Slot 1 is the struct the field access was made on. If this yields null, the unboxing
			// cast below throws NullReferenceException, which the catch reports as the nil-index
			// error.
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			// Unboxing copies the struct, so self is a snapshot of the Lua value, not a reference
			// to it.
			var self = (UnityEngine.AI.NavMeshLinkData)o;
			UnityEngine.Vector3 ret = self.startPosition;
			ToLua.Push(L, ret);
			// The end sample sits before the return, so it is reached only when the read succeeds.
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.AI.NavMeshLinkData.startPosition");
			return 1;
		}
		catch (Exception e)
		{
			// Any exception in the block, whether from a nil slot 1 or a value of another type,
			// becomes the Lua error result here instead of escaping the native callback.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_endPosition(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.AI.NavMeshLinkData.endPosition");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			var self = (UnityEngine.AI.NavMeshLinkData)o;
			UnityEngine.Vector3 ret = self.endPosition;
			ToLua.Push(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.AI.NavMeshLinkData.endPosition");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_costModifier(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.AI.NavMeshLinkData.costModifier");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			var self = (UnityEngine.AI.NavMeshLinkData)o;
			float ret = self.costModifier;
			// The float field widens to a Lua number, so no precision is lost on the way out.
			LuaDLL.lua_pushnumber(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.AI.NavMeshLinkData.costModifier");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index costModifier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bidirectional(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.AI.NavMeshLinkData.bidirectional");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			var self = (UnityEngine.AI.NavMeshLinkData)o;
			bool ret = self.bidirectional;
			// Pushed as a real Lua boolean, so scripts can test it directly in conditions.
			LuaDLL.lua_pushboolean(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.AI.NavMeshLinkData.bidirectional");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bidirectional on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_width(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.AI.NavMeshLinkData.width");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			var self = (UnityEngine.AI.NavMeshLinkData)o;
			float ret = self.width;
			LuaDLL.lua_pushnumber(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.AI.NavMeshLinkData.width");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index width on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_area(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.AI.NavMeshLinkData.area");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			var self = (UnityEngine.AI.NavMeshLinkData)o;
			int ret = self.area;
			// The int area index goes to Lua as an integer, unchanged.
			LuaDLL.lua_pushinteger(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.AI.NavMeshLinkData.area");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index area on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_agentTypeID(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.AI.NavMeshLinkData.agentTypeID");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			var self = (UnityEngine.AI.NavMeshLinkData)o;
			int ret = self.agentTypeID;
			LuaDLL.lua_pushinteger(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.AI.NavMeshLinkData.agentTypeID");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index agentTypeID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startPosition(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set UnityEngine.AI.NavMeshLinkData startPosition");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			var self = (UnityEngine.AI.NavMeshLinkData)o;
			// Slot 2 holds the right-hand side of the Lua assignment. A value that is not a vector
			// fails here and lands in the catch.
			UnityEngine.Vector3 v = ToLua.ToVector3(L, 2);
			self.startPosition = v;
			// Without this write-back, the change would stay in the unboxed copy and the Lua-side
			// struct would keep its old value. Every setter below repeats this step for the same
			// reason.
			ToLua.SetBack(L, 1, self);
			ToLuaProfile.AddProfileEndSample("l2c:set UnityEngine.AI.NavMeshLinkData startPosition");
			// Setters return 0 because a Lua assignment produces no value.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_endPosition(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set UnityEngine.AI.NavMeshLinkData endPosition");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			var self = (UnityEngine.AI.NavMeshLinkData)o;
			UnityEngine.Vector3 v = ToLua.ToVector3(L, 2);
			self.endPosition = v;
			ToLua.SetBack(L, 1, self);
			ToLuaProfile.AddProfileEndSample("l2c:set UnityEngine.AI.NavMeshLinkData endPosition");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_costModifier(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set UnityEngine.AI.NavMeshLinkData costModifier");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			var self = (UnityEngine.AI.NavMeshLinkData)o;
			// luaL_checknumber raises a Lua error for a non-number argument. The double is then
			// narrowed to float, so 0.1 is stored as the nearest float.
			float v = (float)LuaDLL.luaL_checknumber(L, 2);
			self.costModifier = v;
			ToLua.SetBack(L, 1, self);
			ToLuaProfile.AddProfileEndSample("l2c:set UnityEngine.AI.NavMeshLinkData costModifier");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index costModifier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bidirectional(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set UnityEngine.AI.NavMeshLinkData bidirectional");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			var self = (UnityEngine.AI.NavMeshLinkData)o;
			// Only a Lua boolean is meant to pass this check, so values like 1 or nil are not
			// turned into true or false.
			bool v = LuaDLL.luaL_checkboolean(L, 2);
			self.bidirectional = v;
			ToLua.SetBack(L, 1, self);
			ToLuaProfile.AddProfileEndSample("l2c:set UnityEngine.AI.NavMeshLinkData bidirectional");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bidirectional on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_width(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set UnityEngine.AI.NavMeshLinkData width");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			var self = (UnityEngine.AI.NavMeshLinkData)o;
			float v = (float)LuaDLL.luaL_checknumber(L, 2);
			self.width = v;
			ToLua.SetBack(L, 1, self);
			ToLuaProfile.AddProfileEndSample("l2c:set UnityEngine.AI.NavMeshLinkData width");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index width on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_area(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set UnityEngine.AI.NavMeshLinkData area");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			var self = (UnityEngine.AI.NavMeshLinkData)o;
			// The cast truncates toward zero, so 3.9 is stored as area 3 and -1.5 as -1. No range
			// check is made on the area index.
			int v = (int)LuaDLL.luaL_checknumber(L, 2);
			self.area = v;
			ToLua.SetBack(L, 1, self);
			ToLuaProfile.AddProfileEndSample("l2c:set UnityEngine.AI.NavMeshLinkData area");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index area on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_agentTypeID(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set UnityEngine.AI.NavMeshLinkData agentTypeID");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			var self = (UnityEngine.AI.NavMeshLinkData)o;
			// Same truncating cast as area, so 2.0 becomes agent type 2 and 2.7 also becomes 2.
			int v = (int)LuaDLL.luaL_checknumber(L, 2);
			self.agentTypeID = v;
			ToLua.SetBack(L, 1, self);
			ToLuaProfile.AddProfileEndSample("l2c:set UnityEngine.AI.NavMeshLinkData agentTypeID");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index agentTypeID on a nil value");
		}
	}
}
