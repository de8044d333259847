/*
 * Binds NodePrefabList, a MonoBehaviour, to Lua. Instance methods register or remove a pair of
 * enable callbacks, and static OnGameStop and ResetNode work without an instance. The nodeList
 * field exposes the component's list of NodePrefabElement entries. Instance methods expect the
 * component in argument 1. The static ones take only their own arguments, so Lua must call them
 * with dot syntax, not colon syntax.
 */
using System;
using LuaInterface;

public class NodePrefabListWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(NodePrefabList), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("RegisterEnableCallback", RegisterEnableCallback);
		L.RegFunction("UnRegisterEnableCallback", UnRegisterEnableCallback);
		L.RegFunction("OnGameStop", OnGameStop);
		L.RegFunction("ResetNode", ResetNode);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("nodeList", get_nodeList, set_nodeList);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterEnableCallback(IntPtr L)
	{
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:RegisterEnableCallback");
			// Slot 1 is the component, and slots 2 and 3 must be Lua functions. CheckDelegate
			// wraps each one as a parameterless Action before both are passed on in stack order.
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:RegisterEnableCallback");
			NodePrefabList obj = (NodePrefabList)ToLua.CheckObject<NodePrefabList>(L, 1);
			Action arg0 = (Action)ToLua.CheckDelegate<Action>(L, 2);
			Action arg1 = (Action)ToLua.CheckDelegate<Action>(L, 3);
			obj.RegisterEnableCallback(arg0, arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnRegisterEnableCallback(IntPtr L)
	{
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:UnRegisterEnableCallback");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:UnRegisterEnableCallback");
			NodePrefabList obj = (NodePrefabList)ToLua.CheckObject<NodePrefabList>(L, 1);
			// Only the component is passed, so no argument says which callbacks to drop.
			obj.UnRegisterEnableCallback();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGameStop(IntPtr L)
	{
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:OnGameStop");
			// Zero arguments are required. Calling NodePrefabList:OnGameStop() with a colon passes
			// the class table as self, which fails this check.
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:OnGameStop");
			NodePrefabList.OnGameStop();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetNode(IntPtr L)
	{
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:ResetNode");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:ResetNode");
			// Both slots must hold GameObjects, and they are passed to ResetNode in stack order.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			NodePrefabList.ResetNode(arg0, arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nodeList(IntPtr L)
	{
		object o = null;
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:get NodePrefabList.nodeList");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			NodePrefabList obj = (NodePrefabList)o;
			System.Collections.Generic.List<NodePrefabElement> ret = obj.nodeList;
			// The List itself is pushed, not a copy, so changes Lua makes through it show up in
			// the component's nodeList.
			ToLua.PushSealed(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get NodePrefabList.nodeList");
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nodeList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nodeList(IntPtr L)
	{
		object o = null;
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:set NodePrefabList nodeList");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			NodePrefabList obj = (NodePrefabList)o;
			// Slot 2 must be a List<NodePrefabElement>; a Lua table of another type raises an
			// error here.
			System.Collections.Generic.List<NodePrefabElement> arg0 = (System.Collections.Generic.List<NodePrefabElement>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<NodePrefabElement>));
			// The whole list reference is replaced, and the previous list is left unchanged.
			obj.nodeList = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set NodePrefabList nodeList");
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nodeList on a nil value");
		}
	}

}
