/*
 * Exposes the ClickManager MonoBehaviour to Lua. It provides two instance methods for adding and
 * removing ground-click listeners, a read-only Instance property, and a ClickGroundDelegate
 * function that wraps a Lua function as a C# delegate. That delegate has the type that
 * ListenClickGround and UnlistenClickGround check for at stack position 2.
 */
using System;
using LuaInterface;

public class ClickManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ClickManager), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("ListenClickGround", ListenClickGround);
		L.RegFunction("UnlistenClickGround", UnlistenClickGround);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Only a getter is registered and the setter is null, so Lua can read Instance but has no
		// setter to assign it.
		L.RegVar("Instance", get_Instance, null);
		// This registers a callable function with the same name as the nested delegate type.
		// Calling it from Lua builds a ClickGroundDelegate.
		L.RegFunction("ClickGroundDelegate", ClickManager_ClickGroundDelegate);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ListenClickGround(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ListenClickGround");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:ListenClickGround");
			ClickManager obj = (ClickManager)ToLua.CheckObject(L, 1, typeof(ClickManager));
			ClickManager.ClickGroundDelegate arg0 = (ClickManager.ClickGroundDelegate)ToLua.CheckDelegate<ClickManager.ClickGroundDelegate>(L, 2);
			// The delegate that ListenClickGround returns is pushed back as the single Lua result.
			ClickManager.ClickGroundDelegate o = obj.ListenClickGround(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnlistenClickGround(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:UnlistenClickGround");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:UnlistenClickGround");
			ClickManager obj = (ClickManager)ToLua.CheckObject(L, 1, typeof(ClickManager));
			ClickManager.ClickGroundDelegate arg0 = (ClickManager.ClickGroundDelegate)ToLua.CheckDelegate<ClickManager.ClickGroundDelegate>(L, 2);
			obj.UnlistenClickGround(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get ClickManager.Instance");
			// The getter reads nothing from the stack. Unlike the method callbacks, its profiler
			// sample closes after the push.
			ToLua.PushSealed(L, ClickManager.Instance);
			ToLuaProfile.AddProfileEndSample("l2c:get ClickManager.Instance");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	internal static int ClickManager_ClickGroundDelegate(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ClickManager_ClickGroundDelegate");
			int count = LuaDLL.lua_gettop(L);
			// Position 1 must be a Lua function whatever the count, so a call with no arguments
			// fails here.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			// With one argument, as in ClickGroundDelegate(fn), the delegate is built from the
			// function alone. With two or more, position 2 must be a table that is passed to
			// Create as self, and any further arguments are ignored.
			if (count == 1)
			{
				Delegate arg = DelegateTraits<ClickManager.ClickGroundDelegate>.Create(func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg = DelegateTraits<ClickManager.ClickGroundDelegate>.Create(func, self);
				ToLua.Push(L, arg);
			}

			ToLuaProfile.AddProfileEndSample("l2c:ClickManager_ClickGroundDelegate");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
