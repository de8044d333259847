/*
 * Exposes the target and parent Transform fields of UIAttachName to Lua as readable and writable
 * properties. Register pairs a getter with a setter callback for each field, so a Lua read such as
 * item.target or a write such as item.parent = t is routed to them. Each callback takes the
 * receiver from stack index 1 and, for writes, the new value from index 2.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UIAttachNameWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIAttachName), typeof(MonoBehaviour), (string)null);
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("target", new LuaCSFunction(get_target), new LuaCSFunction(set_target));
		L.RegVar("parent", new LuaCSFunction(get_parent), new LuaCSFunction(set_parent));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_target(IntPtr L)
	{
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UIAttachName.target");
			// The receiver is fetched without a type check. A value of the wrong type fails at the
			// cast below with an InvalidCastException, which the catch reports as a Lua error.
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			Transform target = ((UIAttachName)obj).target;
			// The cast selects the UnityEngine.Object overload of Push for the Transform value.
			ToLua.Push(L, (UnityEngine.Object)target);
			ToLuaProfile.AddProfileEndSample("l2c:get UIAttachName.target");
			return 1;
		}
		catch (Exception e)
		{
			// Besides the exception, the helper receives the receiver and a message naming the
			// nil-receiver case.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index target on a nil value");
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_parent(IntPtr L)
	{
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UIAttachName.parent");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			Transform parent = ((UIAttachName)obj).parent;
			ToLua.Push(L, (UnityEngine.Object)parent);
			ToLuaProfile.AddProfileEndSample("l2c:get UIAttachName.parent");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index parent on a nil value");
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_target(IntPtr L)
	{
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set UIAttachName target");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			UIAttachName uIAttachName = (UIAttachName)obj;
			// The new value must be a Transform. A value of another type raises an argument error
			// here, before the assignment, so the field keeps its old value.
			Transform target = (Transform)ToLua.CheckObject<Transform>(L, 2);
			uIAttachName.target = target;
			ToLuaProfile.AddProfileEndSample("l2c:set UIAttachName target");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index target on a nil value");
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_parent(IntPtr L)
	{
		object obj = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set UIAttachName parent");
			obj = ToLua.ToObject(L, 1);
			ToLua.IsNull(obj);
			UIAttachName uIAttachName = (UIAttachName)obj;
			// Same check as in set_target: parent is assigned only after index 2 passes as a
			// Transform.
			Transform parent = (Transform)ToLua.CheckObject<Transform>(L, 2);
			uIAttachName.parent = parent;
			ToLuaProfile.AddProfileEndSample("l2c:set UIAttachName parent");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index parent on a nil value");
		}
		finally
		{
		}
	}
}
