/*
 * Exposes LoopScrollView to Lua through tolua. Register attaches each Lua name to a static
 * callback, and Lua then invokes those callbacks with a raw state pointer. Every callback follows
 * the same pattern: read the target object from stack slot 1 and any arguments from later slots,
 * call the matching LoopScrollView member, then push any result. It returns how many values it
 * pushed, either 0 or 1. A C# exception inside a callback is caught and handed to
 * toluaL_exception, which raises it as a Lua error.
 */
using System;
using LuaInterface;
using UnityEngine.Events;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LoopScrollViewWrap
{
	/// <summary>
	/// The class is declared with MonoBehaviour as its base. All RegFunction and RegVar calls sit
	/// between BeginClass and EndClass, so they attach to this class rather than another one.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LoopScrollView), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("GetSingleChildNormalizePos", GetSingleChildNormalizePos);
		L.RegFunction("AddFlushListener", AddFlushListener);
		L.RegFunction("FlushAllChild", FlushAllChild);
		L.RegFunction("Move", Move);
		L.RegFunction("OnBeginDrag", OnBeginDrag);
		L.RegFunction("OnEndDrag", OnEndDrag);
		L.RegFunction("Snap", Snap);
		// String conversion is delegated to tolua's shared op_ToString instead of a
		// LoopScrollView-specific method.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter callback, so Lua can both read and assign
		// childCount and goLinkedList as plain fields.
		L.RegVar("childCount", get_childCount, set_childCount);
		L.RegVar("goLinkedList", get_goLinkedList, set_goLinkedList);
		L.EndClass();
	}

	/// <summary>
	/// Checks that exactly one argument, the view itself, is on the stack. It then pushes the float
	/// from GetSingleChildNormalizePos and returns 1 for that single value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSingleChildNormalizePos(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetSingleChildNormalizePos");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetSingleChildNormalizePos");
			LoopScrollView obj = (LoopScrollView)ToLua.CheckObject<LoopScrollView>(L, 1);
			float o = obj.GetSingleChildNormalizePos();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddFlushListener(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddFlushListener");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:AddFlushListener");
			LoopScrollView obj = (LoopScrollView)ToLua.CheckObject<LoopScrollView>(L, 1);
			// CheckDelegate turns the Lua value in slot 2 into an Action taking a GameObject and
			// an int, which is then registered on the view.
			System.Action<UnityEngine.GameObject,int> arg0 = (System.Action<UnityEngine.GameObject,int>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject,int>>(L, 2);
			obj.AddFlushListener(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FlushAllChild(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:FlushAllChild");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:FlushAllChild");
			LoopScrollView obj = (LoopScrollView)ToLua.CheckObject<LoopScrollView>(L, 1);
			obj.FlushAllChild();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses a Move overload by the number of stack values, counting the object itself. For
	/// example, Lua sv:Move(0.5) puts two values on the stack, so count is 2 and Move(float) is
	/// called. sv:Move(0.5, 1, fn) gives 4 and calls the overload that takes a callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Move(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LoopScrollView obj = (LoopScrollView)ToLua.CheckObject<LoopScrollView>(L, 1);
				obj.Move();
				return 0;
			}
			else if (count == 2)
			{
				LoopScrollView obj = (LoopScrollView)ToLua.CheckObject<LoopScrollView>(L, 1);
				// luaL_checknumber reads a double, and the cast narrows it to float before the
				// call.
				System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				obj.Move(arg0);
				return 0;
			}
			else if (count == 3)
			{
				LoopScrollView obj = (LoopScrollView)ToLua.CheckObject<LoopScrollView>(L, 1);
				System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				obj.Move(arg0,arg1);
				return 0;
			}
			else if (count == 4)
			{
				LoopScrollView obj = (LoopScrollView)ToLua.CheckObject<LoopScrollView>(L, 1);
				System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
                // The fourth slot must convert to a parameterless Action, which is passed as the
                // third Move argument.
                System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
				obj.Move(arg0,arg1,arg2);
				return 0;
			}
			else
			{
				// Any count outside 1 to 4, including an empty stack, is reported as a Lua error
				// naming LoopScrollView.Move.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LoopScrollView.Move");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnBeginDrag");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:OnBeginDrag");
			LoopScrollView obj = (LoopScrollView)ToLua.CheckObject<LoopScrollView>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnBeginDrag(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnEndDrag");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:OnEndDrag");
			LoopScrollView obj = (LoopScrollView)ToLua.CheckObject<LoopScrollView>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnEndDrag(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Snap(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Snap");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Snap");
			LoopScrollView obj = (LoopScrollView)ToLua.CheckObject<LoopScrollView>(L, 1);
			obj.Snap();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Property getters read slot 1 with ToObject and pass it through IsNull rather than using
	/// CheckObject. The object is held in o outside the try so the catch can still reach it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_childCount(IntPtr L)
	{
		object o = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get LoopScrollView.childCount");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			LoopScrollView obj = (LoopScrollView)o;
			int ret = obj.childCount;
			LuaDLL.lua_pushinteger(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get LoopScrollView.childCount");
			return 1;
		}
		catch(Exception e)
		{
			// Passing o along with the message lets the error handler report an index on a nil
			// value when slot 1 held no object.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index childCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_goLinkedList(IntPtr L)
	{
		object o = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get LoopScrollView.goLinkedList");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			LoopScrollView obj = (LoopScrollView)o;
			System.Collections.Generic.LinkedList<UnityEngine.GameObject> ret = obj.goLinkedList;
			ToLua.PushObject(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get LoopScrollView.goLinkedList");
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index goLinkedList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_childCount(IntPtr L)
	{
		object o = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set LoopScrollView childCount");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			LoopScrollView obj = (LoopScrollView)o;
			// The Lua number arrives as a double, and the int cast truncates toward zero, so 2.7
			// becomes 2 and -1.5 becomes -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.childCount = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set LoopScrollView childCount");
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index childCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_goLinkedList(IntPtr L)
	{
		object o = null;
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set LoopScrollView goLinkedList");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			LoopScrollView obj = (LoopScrollView)o;
			// The new value in slot 2 must convert to a LinkedList of GameObject. The conversion
			// check runs before the field is assigned, so the field is only replaced after slot 2
			// converts.
			System.Collections.Generic.LinkedList<UnityEngine.GameObject> arg0 = (System.Collections.Generic.LinkedList<UnityEngine.GameObject>)ToLua.CheckObject<System.Collections.Generic.LinkedList<UnityEngine.GameObject>>(L, 2);
			obj.goLinkedList = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set LoopScrollView goLinkedList");
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index goLinkedList on a nil value");
		}
	}
}
