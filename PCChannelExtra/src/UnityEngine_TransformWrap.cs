/*
 * Binds UnityEngine.Transform for Lua: Register declares it as a Component subclass and maps
 * SetParent, Find, GetChild, __tostring and eight properties to static callbacks. childCount is
 * read-only because no setter is given. Each callback finds the Transform in Lua stack slot 1 and
 * returns how many results it pushed. Property callbacks use ToObject and a plain cast, so a nil
 * or wrong object surfaces as an exception that is handed to toluaL_exception with an 'attempt to
 * index … on a nil value' message. The methods validate up front with CheckObject and argument
 * checks, and report exceptions without that message.
 */
using System;
using LuaInterface;

public class UnityEngine_TransformWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Transform), typeof(UnityEngine.Component));
		L.RegFunction("SetParent", SetParent);
		L.RegFunction("Find", Find);
		L.RegFunction("GetChild", GetChild);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("position", get_position, set_position);
		L.RegVar("parent", get_parent, set_parent);
		L.RegVar("localPosition", get_localPosition, set_localPosition);
		L.RegVar("rotation", get_rotation, set_rotation);
		L.RegVar("eulerAngles", get_eulerAngles, set_eulerAngles);
		L.RegVar("localEulerAngles", get_localEulerAngles, set_localEulerAngles);
		L.RegVar("localScale", get_localScale, set_localScale);
		L.RegVar("childCount", get_childCount, null);
		L.EndClass();
	}

	/// <summary>
	/// Getter callbacks take the Transform in slot 1 and push one value; setters read the new value
	/// from slot 2 and push nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_position(IntPtr L)
	{
		// Declared before try so the catch can pass the possibly null target to toluaL_exception
		// with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// A non-Transform in slot 1 fails this cast; nil passes as null and then fails on the
			// property read, and both land in the catch.
			var obj = (UnityEngine.Transform)o;
			// position is world space; localPosition below is relative to the parent.
			ToLua.Push(L, obj.position);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_position(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Transform)o;
			// ToVector3 converts the Lua value in slot 2, the right-hand side of obj.position = v.
			obj.position = ToLua.ToVector3(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetParent(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:UnityEngine.Transform.SetParent");
			var obj = (UnityEngine.Transform)ToLua.CheckObject(L, 1, typeof(UnityEngine.Transform));
			// Counted after checking slot 1, so the count includes self: t:SetParent(p) gives 2.
			int count = LuaDLL.lua_gettop(L);
			var arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			// Exactly two arguments use Unity's one-argument SetParent; any other count, such as 3
			// or 4, reads slot 3 as the worldPositionStays flag and ignores later slots.
			if (count == 2) obj.SetParent(arg0);
			else obj.SetParent(arg0, LuaDLL.luaL_checkboolean(L, 3));
			ToLuaProfile.AddProfileEndSample("l2c:UnityEngine.Transform.SetParent");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:UnityEngine.Transform.Find");
			// Two counts self and the name; a third argument is rejected rather than ignored.
			ToLua.CheckArgsCount(L, 2);
			var obj = (UnityEngine.Transform)ToLua.CheckObject(L, 1, typeof(UnityEngine.Transform));
			string arg0 = ToLua.CheckString(L, 2);
			// Find returns null when no child matches the name or slash-separated path, and that
			// null is what gets pushed.
			ToLua.Push(L, obj.Find(arg0));
			ToLuaProfile.AddProfileEndSample("l2c:UnityEngine.Transform.Find");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChild(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:UnityEngine.Transform.GetChild");
			ToLua.CheckArgsCount(L, 2);
			var obj = (UnityEngine.Transform)ToLua.CheckObject(L, 1, typeof(UnityEngine.Transform));
			// The Lua number is truncated toward zero, so 1.9 selects index 1; indexes are
			// 0-based, and an out-of-range one makes Unity throw, which the catch reports.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			ToLua.Push(L, obj.GetChild(arg0));
			ToLuaProfile.AddProfileEndSample("l2c:UnityEngine.Transform.GetChild");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_parent(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Transform)o;
			// A root Transform has no parent, so this pushes null.
			ToLua.Push(L, obj.parent);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index parent on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_parent(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Transform)o;
			// Assigning parent keeps the world position, like SetParent(p) with two arguments.
			obj.parent = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index parent on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_localPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Transform)o;
			ToLua.Push(L, obj.localPosition);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index localPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_localPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Transform)o;
			obj.localPosition = ToLua.ToVector3(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index localPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rotation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Transform)o;
			ToLua.Push(L, obj.rotation);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rotation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rotation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Transform)o;
			// Expects a Quaternion in slot 2, not Euler angles; use eulerAngles for degrees.
			obj.rotation = ToLua.ToQuaternion(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rotation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_eulerAngles(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Transform)o;
			ToLua.Push(L, obj.eulerAngles);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index eulerAngles on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_eulerAngles(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Transform)o;
			// Euler angles are in degrees; Unity converts them to a rotation, so reading back may
			// give equivalent but different numbers, e.g. -90 read as 270.
			obj.eulerAngles = ToLua.ToVector3(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index eulerAngles on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_localEulerAngles(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Transform)o;
			ToLua.Push(L, obj.localEulerAngles);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index localEulerAngles on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_localEulerAngles(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Transform)o;
			// Same as eulerAngles but relative to the parent's rotation.
			obj.localEulerAngles = ToLua.ToVector3(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index localEulerAngles on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_localScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Transform)o;
			ToLua.Push(L, obj.localScale);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index localScale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_localScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Transform)o;
			// Scale is relative to the parent.
			obj.localScale = ToLua.ToVector3(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index localScale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_childCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Transform)o;
			// Pushed as a Lua integer rather than through ToLua.Push.
			LuaDLL.lua_pushinteger(L, obj.childCount);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index childCount on a nil value");
		}
	}
}
