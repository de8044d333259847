/*
 * Exposes ListViewPageScroll, a MonoBehaviour, to Lua: its paging calls, drag handlers and the
 * JumpToPageEvent event. Register brackets its registrations with BeginClass and EndClass, so each
 * function and the event accessor pair attach to that class table. Each method callback checks the
 * argument count, reads self from stack slot 1 and any argument from slot 2, calls the component,
 * and returns how many values it pushed. The event is reached through a getter that hands Lua a
 * placeholder and a setter that applies += or -= to the real delegate.
 */
using System;
using LuaInterface;

public class ListViewPageScrollWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ListViewPageScroll), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("JumpToPage", new LuaCSFunction(JumpToPage));
		L.RegFunction("GetNowPage", new LuaCSFunction(GetNowPage));
		L.RegFunction("SetPageCount", new LuaCSFunction(SetPageCount));
		L.RegFunction("JumpToPageImmidate", new LuaCSFunction(JumpToPageImmidate));
		L.RegFunction("OnBeginDrag", new LuaCSFunction(OnBeginDrag));
		L.RegFunction("OnEndDrag", new LuaCSFunction(OnEndDrag));
		L.RegFunction("__tostring", new LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a getter and a setter under one name. Reading gives a placeholder and
		// assigning drives subscription, so Lua cannot read or replace the handler list directly.
		L.RegVar("JumpToPageEvent", new LuaCSFunction(get_JumpToPageEvent), new LuaCSFunction(set_JumpToPageEvent));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int JumpToPage(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:JumpToPage");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:JumpToPage");
			ListViewPageScroll self = (ListViewPageScroll)ToLua.CheckObject(L, 1, typeof(ListViewPageScroll));
			// The page index arrives as a double and is cast to Int32, so 1.9 becomes page 1. This
			// wrapper does no range check.
			System.Int32 _index = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			self.JumpToPage(_index);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetNowPage(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetNowPage");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetNowPage");
			ListViewPageScroll self = (ListViewPageScroll)ToLua.CheckObject(L, 1, typeof(ListViewPageScroll));
			System.Int32 o = self.GetNowPage();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetPageCount(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetPageCount");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetPageCount");
			ListViewPageScroll self = (ListViewPageScroll)ToLua.CheckObject(L, 1, typeof(ListViewPageScroll));
			System.Int32 _totalCount = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			self.SetPageCount(_totalCount);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int JumpToPageImmidate(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:JumpToPageImmidate");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:JumpToPageImmidate");
			ListViewPageScroll self = (ListViewPageScroll)ToLua.CheckObject(L, 1, typeof(ListViewPageScroll));
			System.Int32 _index = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			self.JumpToPageImmidate(_index);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int OnBeginDrag(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnBeginDrag");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:OnBeginDrag");
			ListViewPageScroll self = (ListViewPageScroll)ToLua.CheckObject(L, 1, typeof(ListViewPageScroll));
			// Lua must forward a real PointerEventData, and the generic CheckObject checks its
			// type before the component is called.
			UnityEngine.EventSystems.PointerEventData _e = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			self.OnBeginDrag(_e);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int OnEndDrag(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnEndDrag");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:OnEndDrag");
			ListViewPageScroll self = (ListViewPageScroll)ToLua.CheckObject(L, 1, typeof(ListViewPageScroll));
			UnityEngine.EventSystems.PointerEventData _e = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			self.OnEndDrag(_e);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_JumpToPageEvent(System.IntPtr L)
	{
		// Reading the event never returns the subscribed handlers. A new EventObject tagged with
		// System.Action is pushed on every read to serve as the left operand of += or -= in Lua.
		ToLuaProfile.AddProfileBeginSample("l2c:getevent JumpToPageEvent");
		LuaInterface.ToLua.Push(L, new EventObject(typeof(System.Action)));
		ToLuaProfile.AddProfileEndSample("l2c:getevent JumpToPageEvent");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_JumpToPageEvent(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:setevent JumpToPageEvent");
			ListViewPageScroll self = (ListViewPageScroll)ToLua.CheckObject(L, 1, typeof(ListViewPageScroll));
			EventObject op = null;
			// Only userdata is accepted on the right of the assignment. A plain function or nil
			// falls to the else branch and raises the error below, matching the C# rule that
			// outside code may only use += or -= on an event.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (EventObject)ToLua.ToObject(L, 2);
				ToLua.IsNull(op);
			}
			else
			{
				// The profiler sample is closed before the throw so that begin and end samples
				// stay paired on this path.
				ToLuaProfile.AddProfileEndSample("l2c:setevent JumpToPageEvent");
				return LuaDLL.luaL_throw(L, "The event 'ListViewPageScroll.JumpToPageEvent' can only appear on the left hand side of += or -= when used outside of the type 'ListViewPageScroll'");
			}

			// op.op records whether Lua added or removed a handler. Any other value leaves the
			// event unchanged and still returns 0.
			if (op.op == EventOp.Add)
			{
				// If func is not a System.Action, the cast throws and the catch reports it to Lua
				// as an error.
				System.Action ev = (System.Action)op.func;
				self.JumpToPageEvent += ev;
			}
			else if (op.op == EventOp.Sub)
			{
				System.Action ev = (System.Action)op.func;
				self.JumpToPageEvent -= ev;
			}

			ToLuaProfile.AddProfileEndSample("l2c:setevent JumpToPageEvent");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
