/*
 * Lets Lua subscribe to and unsubscribe from four static touch events on EasyTouch. Reading an
 * event pushes an EventObject that records only the handler type. Lua then uses + or - on that
 * object to produce an EventObject carrying an op and a function, and the setter applies it to the
 * static event with += or -=.
 */
using System;
using LuaInterface;

public class HedgehogTeam_EasyTouch_EasyTouchWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(HedgehogTeam.EasyTouch.EasyTouch), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each event is registered with both a getter and a setter, because Lua's add and subtract
		// syntax reads the field and then assigns the result back.
		L.RegVar("On_Cancel", get_On_Cancel, set_On_Cancel);
		L.RegVar("On_TouchStart", get_On_TouchStart, set_On_TouchStart);
		L.RegVar("On_TouchDown", get_On_TouchDown, set_On_TouchDown);
		L.RegVar("On_TouchUp", get_On_TouchUp, set_On_TouchUp);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_On_Cancel(IntPtr L)
	{
		// The getter never reads the current subscribers. It only supplies a typed marker, so Lua
		// cannot inspect or call the handler list.
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_On_TouchStart(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_On_TouchDown(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_On_TouchUp(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_Cancel(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:setevent On_Cancel");
			EventObject arg0 = null;

			// Any value that is not userdata is rejected with the error message below. Examples
			// are a plain Lua function or nil. This stops a raw assignment from standing in for +=
			// or -=.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				ToLuaProfile.AddProfileEndSample("l2c:setevent On_Cancel");
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_Cancel' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			// If func is not of the handler type, the cast throws. The catch turns that into a Lua
			// error, and no subscription is made.
			HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler)arg0.func;
			if (arg0.op == EventOp.Add)
			{
				// On_Cancel is a static event. The handler is therefore added for the whole
				// EasyTouch class, not for the instance Lua indexed, and self in slot 1 is not
				// read.
				HedgehogTeam.EasyTouch.EasyTouch.On_Cancel += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				// Removing a delegate that is not subscribed leaves the event unchanged. An op
				// that is neither Add nor Sub falls through both branches and does nothing.
				HedgehogTeam.EasyTouch.EasyTouch.On_Cancel -= ev;
			}

			ToLuaProfile.AddProfileEndSample("l2c:setevent On_Cancel");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_TouchStart(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:setevent On_TouchStart");
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				ToLuaProfile.AddProfileEndSample("l2c:setevent On_TouchStart");
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_TouchStart' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler)arg0.func;
			if (arg0.op == EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.On_TouchStart += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.On_TouchStart -= ev;
			}

			ToLuaProfile.AddProfileEndSample("l2c:setevent On_TouchStart");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_TouchDown(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:setevent On_TouchDown");
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				ToLuaProfile.AddProfileEndSample("l2c:setevent On_TouchDown");
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_TouchDown' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler)arg0.func;
			if (arg0.op == EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.On_TouchDown += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.On_TouchDown -= ev;
			}

			ToLuaProfile.AddProfileEndSample("l2c:setevent On_TouchDown");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_TouchUp(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:setevent On_TouchUp");
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				ToLuaProfile.AddProfileEndSample("l2c:setevent On_TouchUp");
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_TouchUp' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler)arg0.func;
			if (arg0.op == EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.On_TouchUp += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.On_TouchUp -= ev;
			}

			ToLuaProfile.AddProfileEndSample("l2c:setevent On_TouchUp");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
