/*
 * Exposes Component to Lua under Object with GetComponent by type and read-only gameObject and
 * transform properties. Each entry reads the component from stack slot 1 and turns exceptions into
 * Lua errors.
 */
using System;
using LuaInterface;

public class UnityEngine_ComponentWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Component), typeof(UnityEngine.Object));
		L.RegFunction("GetComponent", GetComponent);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("gameObject", get_gameObject, null);
		L.RegVar("transform", get_transform, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponent(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:UnityEngine.Component.GetComponent");
			// The call takes exactly two arguments, the component and a type, and any other count
			// is an error.
			ToLua.CheckArgsCount(L, 2);
			var obj = (UnityEngine.Component)ToLua.CheckObject(L, 1, typeof(UnityEngine.Component));
			// CheckMonoType reads argument 2 as a System.Type and fails if it is not one.
			Type arg0 = ToLua.CheckMonoType(L, 2);
			ToLua.Push(L, obj.GetComponent(arg0));
			ToLuaProfile.AddProfileEndSample("l2c:UnityEngine.Component.GetComponent");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gameObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Component)o;
			// GameObject is sealed, so the sealed push path applies here, while Transform has
			// subclasses such as RectTransform and goes through the general Push.
			ToLua.PushSealed(L, obj.gameObject);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gameObject on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_transform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			var obj = (UnityEngine.Component)o;
			ToLua.Push(L, obj.transform);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index transform on a nil value");
		}
	}
}
