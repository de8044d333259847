/*
 * Exposes UIDrag to Lua. Register binds the toggles, the listener add and remove pairs, the
 * pointer-event handlers, Resume, __tostring and a DropCallBackAction constructor. Most callbacks
 * check the exact argument count, read the UIDrag receiver at index 1 and one argument at index 2,
 * call the same-named component method and return no values. Listener callbacks first turn the Lua
 * value into an Action or a UIDrag.DropCallBackAction delegate. The constructor lets scripts build
 * such a delegate explicitly, optionally bound to a table as self. Exceptions anywhere are
 * reported as Lua errors.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;

public class UIDragWrap
{
	public static void Register(LuaState L)
	{
		// Passing MonoBehaviour as the base type lets Lua lookups that miss on UIDrag fall through
		// to the inherited MonoBehaviour bindings.
		L.BeginClass(typeof(UIDrag), typeof(MonoBehaviour), (string)null);
		L.RegFunction("SetIsCanDrag", new LuaCSFunction(SetIsCanDrag));
		L.RegFunction("SetIsCanDrop", new LuaCSFunction(SetIsCanDrop));
		L.RegFunction("SetIsResumePos", new LuaCSFunction(SetIsResumePos));
		L.RegFunction("ListenBeginDragCallback", new LuaCSFunction(ListenBeginDragCallback));
		L.RegFunction("UnListenBeginDragCallback", new LuaCSFunction(UnListenBeginDragCallback));
		L.RegFunction("ListenEndDragCallback", new LuaCSFunction(ListenEndDragCallback));
		L.RegFunction("UnListenEndDragCallback", new LuaCSFunction(UnListenEndDragCallback));
		L.RegFunction("ListenDropCallback", new LuaCSFunction(ListenDropCallback));
		L.RegFunction("UnListenDropCallback", new LuaCSFunction(UnListenDropCallback));
		L.RegFunction("OnBeginDrag", new LuaCSFunction(OnBeginDrag));
		L.RegFunction("OnDrag", new LuaCSFunction(OnDrag));
		L.RegFunction("OnEndDrag", new LuaCSFunction(OnEndDrag));
		L.RegFunction("OnDrop", new LuaCSFunction(OnDrop));
		L.RegFunction("Resume", new LuaCSFunction(Resume));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Unlike the other entries, this one does not wrap a UIDrag method. It is the constructor
		// for the nested delegate type, reachable from the UIDrag table.
		L.RegFunction("DropCallBackAction", new LuaCSFunction(UIDrag_DropCallBackAction));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetIsCanDrag(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsCanDrag");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsCanDrag");
			UIDrag uIDrag = (UIDrag)ToLua.CheckObject<UIDrag>(L, 1);
			// A non-boolean second argument raises an argument error, so SetIsCanDrag is only
			// called when an actual boolean is given.
			bool p = LuaDLL.luaL_checkboolean(L, 2);
			uIDrag.SetIsCanDrag(p);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetIsCanDrop(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsCanDrop");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsCanDrop");
			UIDrag uIDrag = (UIDrag)ToLua.CheckObject<UIDrag>(L, 1);
			bool p = LuaDLL.luaL_checkboolean(L, 2);
			uIDrag.SetIsCanDrop(p);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetIsResumePos(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsResumePos");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsResumePos");
			UIDrag uIDrag = (UIDrag)ToLua.CheckObject<UIDrag>(L, 1);
			bool p = LuaDLL.luaL_checkboolean(L, 2);
			uIDrag.SetIsResumePos(p);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ListenBeginDragCallback(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ListenBeginDragCallback");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:ListenBeginDragCallback");
			UIDrag uIDrag = (UIDrag)ToLua.CheckObject<UIDrag>(L, 1);
			// CheckDelegate turns the value at index 2 into an Action; it accepts a Lua function
			// or a delegate already pushed from C#. The cast through object only restates the
			// return type.
			Action p = (Action)(object)ToLua.CheckDelegate<Action>(L, 2);
			uIDrag.ListenBeginDragCallback(p);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnListenBeginDragCallback(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:UnListenBeginDragCallback");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:UnListenBeginDragCallback");
			UIDrag uIDrag = (UIDrag)ToLua.CheckObject<UIDrag>(L, 1);
			// The value given here is converted the same way as when listening, and
			// UnListenBeginDragCallback receives the converted delegate.
			Action p = (Action)(object)ToLua.CheckDelegate<Action>(L, 2);
			uIDrag.UnListenBeginDragCallback(p);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ListenEndDragCallback(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ListenEndDragCallback");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:ListenEndDragCallback");
			UIDrag uIDrag = (UIDrag)ToLua.CheckObject<UIDrag>(L, 1);
			Action p = (Action)(object)ToLua.CheckDelegate<Action>(L, 2);
			uIDrag.ListenEndDragCallback(p);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnListenEndDragCallback(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:UnListenEndDragCallback");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:UnListenEndDragCallback");
			UIDrag uIDrag = (UIDrag)ToLua.CheckObject<UIDrag>(L, 1);
			Action p = (Action)(object)ToLua.CheckDelegate<Action>(L, 2);
			uIDrag.UnListenEndDragCallback(p);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ListenDropCallback(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ListenDropCallback");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:ListenDropCallback");
			UIDrag uIDrag = (UIDrag)ToLua.CheckObject<UIDrag>(L, 1);
			// Drop listeners use the nested DropCallBackAction type instead of Action, so the
			// value at index 2 is converted to that signature. A plain Lua function works, as does
			// a delegate built by the DropCallBackAction constructor below.
			UIDrag.DropCallBackAction p = (UIDrag.DropCallBackAction)(object)ToLua.CheckDelegate<UIDrag.DropCallBackAction>(L, 2);
			uIDrag.ListenDropCallback(p);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnListenDropCallback(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:UnListenDropCallback");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:UnListenDropCallback");
			UIDrag uIDrag = (UIDrag)ToLua.CheckObject<UIDrag>(L, 1);
			UIDrag.DropCallBackAction p = (UIDrag.DropCallBackAction)(object)ToLua.CheckDelegate<UIDrag.DropCallBackAction>(L, 2);
			uIDrag.UnListenDropCallback(p);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBeginDrag(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnBeginDrag");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:OnBeginDrag");
			UIDrag obj = (UIDrag)ToLua.CheckObject<UIDrag>(L, 1);
			// The event data must already be a PointerEventData object on the Lua side, such as
			// one received from an event callback; a Lua table does not pass this check.
			PointerEventData eventData = (PointerEventData)ToLua.CheckObject<PointerEventData>(L, 2);
			// Calling these handlers from Lua drives the drag sequence by hand. Ordering begin
			// before drag before end is left to the caller, because each wrapper forwards its
			// single call on its own.
			obj.OnBeginDrag(eventData);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDrag(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnDrag");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:OnDrag");
			UIDrag obj = (UIDrag)ToLua.CheckObject<UIDrag>(L, 1);
			PointerEventData eventData = (PointerEventData)ToLua.CheckObject<PointerEventData>(L, 2);
			// OnDrag is forwarded once per invocation, and the wrapper keeps no state between
			// calls.
			obj.OnDrag(eventData);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnEndDrag(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnEndDrag");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:OnEndDrag");
			UIDrag obj = (UIDrag)ToLua.CheckObject<UIDrag>(L, 1);
			PointerEventData eventData = (PointerEventData)ToLua.CheckObject<PointerEventData>(L, 2);
			obj.OnEndDrag(eventData);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDrop(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnDrop");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:OnDrop");
			UIDrag obj = (UIDrag)ToLua.CheckObject<UIDrag>(L, 1);
			PointerEventData eventData = (PointerEventData)ToLua.CheckObject<PointerEventData>(L, 2);
			obj.OnDrop(eventData);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Resume(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Resume");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Resume");
			UIDrag uIDrag = (UIDrag)ToLua.CheckObject<UIDrag>(L, 1);
			uIDrag.Resume();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		finally
		{
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	internal static int UIDrag_DropCallBackAction(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:UIDrag_DropCallBackAction");
			// The argument count picks the binding. DropCallBackAction(f) builds a delegate that
			// calls f alone, while DropCallBackAction(f, t) binds table t as self, so a function
			// defined as t:Handler(...) receives t as its first parameter.
			int num = LuaDLL.lua_gettop(L);
			// Index 1 must be a function in either branch, so a call with no arguments fails here.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (num == 1)
			{
				Delegate o = DelegateTraits<UIDrag.DropCallBackAction>.Create(func);
				ToLua.Push(L, o);
			}
			else
			{
				// Any count other than 1 takes this branch. With 2 arguments the table at index 2
				// is bound, and arguments after the second are ignored.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate o2 = DelegateTraits<UIDrag.DropCallBackAction>.Create(func, self);
				ToLua.Push(L, o2);
			}
			ToLuaProfile.AddProfileEndSample("l2c:UIDrag_DropCallBackAction");
			// Exactly one value, the new delegate, is left for Lua as the result.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		finally
		{
		}
	}
}
