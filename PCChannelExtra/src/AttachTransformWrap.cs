/*
 * Registers AttachTransform with the LuaState as a MonoBehaviour subclass, with target, offset and
 * rotation as Lua properties. Each accessor takes the object from stack slot 1 and casts it. A
 * getter pushes the field and returns 1, the number of Lua results. A setter reads slot 2, assigns
 * it and returns 0. Any exception becomes a Lua error through toluaL_exception, carrying the
 * nil-value message.
 */
using System;
using LuaInterface;

public class AttachTransformWrap
{
	public static void Register(LuaState L)
	{
		// Giving MonoBehaviour as the base lets Lua reach inherited members through this class.
		L.BeginClass(typeof(AttachTransform), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("target", get_target, set_target);
		L.RegVar("offset", get_offset, set_offset);
		L.RegVar("rotation", get_rotation, set_rotation);
		L.EndClass();
	}

	/// <summary>
	/// AOT builds need this attribute so native Lua can call back into this static method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_target(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// A nil object gives a null cast, so the field access throws and the catch below
			// reports it.
			AttachTransform obj = (AttachTransform)o;
			UnityEngine.Transform ret = obj.target;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index target on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_target(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AttachTransform obj = (AttachTransform)o;
			// CheckObject checks that slot 2 holds a Transform before the assignment.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.target = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index target on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_offset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AttachTransform obj = (AttachTransform)o;
			UnityEngine.Vector3 ret = obj.offset;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index offset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_offset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AttachTransform obj = (AttachTransform)o;
			// Slot 2 is read as a Lua Vector3 value.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.offset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index offset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rotation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AttachTransform obj = (AttachTransform)o;
			UnityEngine.Vector3 ret = obj.rotation;
			ToLua.Push(L, ret);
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
			AttachTransform obj = (AttachTransform)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			// rotation is stored as a Vector3 rather than a Quaternion, and is passed through
			// unchanged.
			obj.rotation = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rotation on a nil value");
		}
	}
}
