/*
 * Exposes GameObject to Lua under Object: construction, component lookup and addition, scene
 * search, activation, and three properties. Method entries check the argument count and argument
 * types before calling into Unity, while property entries take the object from stack slot 1. Every
 * entry turns exceptions into Lua errors, and the int it returns is the number of values left for
 * Lua.
 */
using System;
using LuaInterface;

public class UnityEngine_GameObjectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.GameObject), typeof(UnityEngine.Object));
		L.RegFunction("New", _CreateUnityEngine_GameObject);
		L.RegFunction("AddComponent", AddComponent);
		L.RegFunction("Find", Find);
		L.RegFunction("SetActive", SetActive);
		L.RegFunction("GetComponent", GetComponent);
		L.RegFunction("GetComponentInChildren", GetComponentInChildren);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("transform", get_transform, null);
		L.RegVar("activeSelf", get_activeSelf, null);
		// layer is the only settable property here; transform and activeSelf get a null setter, so
		// Lua can read them but not assign them.
		L.RegVar("layer", get_layer, set_layer);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_GameObject(IntPtr L)
	{
		try
		{
			// The argument count picks the constructor: with no arguments the parameterless one
			// runs; with one or more, argument 1 is read as the name string and the rest are
			// ignored, so New("Hero") makes an object named Hero.
			int count = LuaDLL.lua_gettop(L);
			var obj = count == 0 ? new UnityEngine.GameObject() : new UnityEngine.GameObject(ToLua.CheckString(L, 1));
			// GameObject is sealed, so the sealed push path is used for the new object.
			ToLua.PushSealed(L, obj);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddComponent(IntPtr L)
	{
		try
		{
			// The begin and end samples bracket the Unity call under an l2c label for ToLua's
			// profiler.
			ToLuaProfile.AddProfileBeginSample("l2c:UnityEngine.GameObject.AddComponent");
			// The call needs the object and a type exactly, so AddComponent(obj) alone is an
			// error.
			ToLua.CheckArgsCount(L, 2);
			var obj = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			Type arg0 = ToLua.CheckMonoType(L, 2);
			// The new component is pushed with the general Push because its concrete type varies
			// with the type argument.
			UnityEngine.Component o = obj.AddComponent(arg0);
			ToLua.Push(L, o);
			ToLuaProfile.AddProfileEndSample("l2c:UnityEngine.GameObject.AddComponent");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_transform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.GameObject)o;
			ToLua.Push(L, obj.transform);
			return 1;
		}
		catch (Exception e)
		{
			// Indexing transform on a nil or destroyed object ends up here as a Lua error.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index transform on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:UnityEngine.GameObject.Find");
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// GameObject.Find matches a name or path among active objects only and returns null
			// when nothing matches; that result is pushed as is.
			ToLua.PushSealed(L, UnityEngine.GameObject.Find(arg0));
			ToLuaProfile.AddProfileEndSample("l2c:UnityEngine.GameObject.Find");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:UnityEngine.GameObject.SetActive");
			ToLua.CheckArgsCount(L, 2);
			var obj = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			// The second argument must be a Lua boolean flag.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetActive(arg0);
			ToLuaProfile.AddProfileEndSample("l2c:UnityEngine.GameObject.SetActive");
			// Returns 0 because SetActive gives nothing back to Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponent(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:UnityEngine.GameObject.GetComponent");
			ToLua.CheckArgsCount(L, 2);
			var obj = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			Type arg0 = ToLua.CheckMonoType(L, 2);
			ToLua.Push(L, obj.GetComponent(arg0));
			ToLuaProfile.AddProfileEndSample("l2c:UnityEngine.GameObject.GetComponent");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponentInChildren(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:UnityEngine.GameObject.GetComponentInChildren");
			ToLua.CheckArgsCount(L, 2);
			var obj = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			Type arg0 = ToLua.CheckMonoType(L, 2);
			// This overload searches the object itself and then its children, and it skips
			// inactive ones.
			ToLua.Push(L, obj.GetComponentInChildren(arg0));
			ToLuaProfile.AddProfileEndSample("l2c:UnityEngine.GameObject.GetComponentInChildren");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_activeSelf(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.GameObject)o;
			// activeSelf is the object's own flag, so it stays true even when a parent is
			// inactive.
			LuaDLL.lua_pushboolean(L, obj.activeSelf);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index activeSelf on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_layer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.GameObject)o;
			// The layer is pushed as a Lua integer in Unity's range of 0 to 31.
			LuaDLL.lua_pushinteger(L, obj.layer);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index layer on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_layer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.GameObject)o;
			// The number is truncated toward zero, so 5.9 sets layer 5.
			obj.layer = (int)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index layer on a nil value");
		}
	}
}
