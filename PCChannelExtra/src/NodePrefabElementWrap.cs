/*
 * Lets Lua get and set the prefab GameObject held by a NodePrefabElement, registered with plain
 * object as its base. Each accessor reads the element from argument 1. It turns any C# exception
 * into a Lua error about indexing prefab on a nil value.
 */
using System;
using LuaInterface;

public class NodePrefabElementWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(NodePrefabElement), typeof(object), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("prefab", get_prefab, set_prefab);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_prefab(IntPtr L)
	{
		object o = null;
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:get NodePrefabElement.prefab");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			NodePrefabElement obj = (NodePrefabElement)o;
			UnityEngine.GameObject ret = obj.prefab;
			// The GameObject held in the field is pushed as the single result.
			ToLua.PushSealed(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get NodePrefabElement.prefab");
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index prefab on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_prefab(IntPtr L)
	{
		object o = null;
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:set NodePrefabElement prefab");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			NodePrefabElement obj = (NodePrefabElement)o;
			// A slot 2 value of another type makes CheckObject raise a Lua error before the field
			// is assigned.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			// The field is assigned on the object taken from slot 1, and no write-back to the Lua
			// stack follows.
			obj.prefab = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set NodePrefabElement prefab");
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index prefab on a nil value");
		}
	}

}
