/*
 * Gives Lua scripts access to Nirvana.EventTriggerListener, a component derived from EventTrigger,
 * so that script code can feed UI events in directly and subscribe to them. Register builds the
 * class table. Each callback requires exactly two Lua values, the listener at index 1 and either
 * an event data object or a Lua function at index 2. It then makes one C# call and returns zero
 * results. The On* entries run the EventTrigger handlers with the given event data. The Add*
 * entries wrap a Lua function as a delegate and pass it to the matching static method on
 * EventTriggerListenerExtensions. Every callback turns a thrown exception into a Lua error.
 */
using System;

using LuaInterface;

public class Nirvana_EventTriggerListenerWrap
{
	public static void Register(LuaState L)
	{
		// Using EventTrigger as the base lets Lua resolve members not registered here through the
		// base class table, provided that base is bound as well.
		L.BeginClass(typeof(Nirvana.EventTriggerListener), typeof(UnityEngine.EventSystems.EventTrigger), null);
		// Five event-dispatch entries come first, then ten listener registrations. All fifteen
		// take the same two arguments, the listener and one value.
		L.RegFunction("OnBeginDrag", OnBeginDrag);
		L.RegFunction("OnCancel", OnCancel);
		L.RegFunction("OnDrag", OnDrag);
		L.RegFunction("OnDrop", OnDrop);
		L.RegFunction("OnEndDrag", OnEndDrag);
		// Each Add* name matches the extension method it forwards to, so Lua code can write
		// listener:AddPointerClickListener(fn).
		L.RegFunction("AddPointerUpListener", AddPointerUpListener);
		L.RegFunction("AddPointerExitListener", AddPointerExitListener);
		L.RegFunction("AddPointerEnterListener", AddPointerEnterListener);
		L.RegFunction("AddPointerDownListener", AddPointerDownListener);
		L.RegFunction("AddPointerClickListener", AddPointerClickListener);
		L.RegFunction("AddMoveListener", AddMoveListener);
		L.RegFunction("AddEndDragListener", AddEndDragListener);
		L.RegFunction("AddDropListener", AddDropListener);
		L.RegFunction("AddDragListener", AddDragListener);
		L.RegFunction("AddBeginDragListener", AddBeginDragListener);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnBeginDrag(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnBeginDrag");
			// Two values are required, the listener and the event data; a missing or extra value
			// raises a Lua error. The profiler sample ends here, before the handler runs, so the
			// handler's own time is not measured.
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:OnBeginDrag");
			Nirvana.EventTriggerListener self = (Nirvana.EventTriggerListener)ToLua.CheckObject(L, 1, typeof(Nirvana.EventTriggerListener));
			// CheckObject<PointerEventData> rejects a value of any other type. The following call
			// is made through the EventTrigger type, so it binds to the handler declared there; if
			// the listener overrides that handler, virtual dispatch still reaches the override.
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			((UnityEngine.EventSystems.EventTrigger)self).OnBeginDrag(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnCancel(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnCancel");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:OnCancel");
			Nirvana.EventTriggerListener self = (Nirvana.EventTriggerListener)ToLua.CheckObject(L, 1, typeof(Nirvana.EventTriggerListener));
			// OnCancel takes the broader BaseEventData, so any event data object passes this
			// check, including a PointerEventData, which derives from it.
			UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)ToLua.CheckObject<UnityEngine.EventSystems.BaseEventData>(L, 2);
			((UnityEngine.EventSystems.EventTrigger)self).OnCancel(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnDrag(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnDrag");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:OnDrag");
			Nirvana.EventTriggerListener self = (Nirvana.EventTriggerListener)ToLua.CheckObject(L, 1, typeof(Nirvana.EventTriggerListener));
			// The shape is the same as OnBeginDrag. Passing a PointerEventData from Lua runs the
			// drag handler directly, outside the event system's own dispatch.
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			((UnityEngine.EventSystems.EventTrigger)self).OnDrag(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnDrop(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnDrop");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:OnDrop");
			Nirvana.EventTriggerListener self = (Nirvana.EventTriggerListener)ToLua.CheckObject(L, 1, typeof(Nirvana.EventTriggerListener));
			// Drop data must also be a PointerEventData; any other type fails in CheckObject and
			// reaches Lua as an error through the catch.
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			((UnityEngine.EventSystems.EventTrigger)self).OnDrop(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnEndDrag(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnEndDrag");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:OnEndDrag");
			Nirvana.EventTriggerListener self = (Nirvana.EventTriggerListener)ToLua.CheckObject(L, 1, typeof(Nirvana.EventTriggerListener));
			// This ends the begin-drag and drag entries above, with the same two-argument check
			// and the same PointerEventData requirement.
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			((UnityEngine.EventSystems.EventTrigger)self).OnEndDrag(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddPointerUpListener(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddPointerUpListener");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:AddPointerUpListener");
			Nirvana.EventTriggerListener self = (Nirvana.EventTriggerListener)ToLua.CheckObject(L, 1, typeof(Nirvana.EventTriggerListener));
			// CheckDelegate wraps the Lua function at index 2 as a PointerEventDelegate, and a
			// value that cannot be converted raises a Lua error. The extension method is then
			// called in its plain static form, with the listener as the first argument.
			Nirvana.EventTriggerListener.PointerEventDelegate arg0 = (Nirvana.EventTriggerListener.PointerEventDelegate)ToLua.CheckDelegate<Nirvana.EventTriggerListener.PointerEventDelegate>(L, 2);
			EventTriggerListenerExtensions.AddPointerUpListener(self, arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddPointerExitListener(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddPointerExitListener");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:AddPointerExitListener");
			Nirvana.EventTriggerListener self = (Nirvana.EventTriggerListener)ToLua.CheckObject(L, 1, typeof(Nirvana.EventTriggerListener));
			// The exit listener follows the same path as the pointer-up registration: wrap the Lua
			// function, then pass listener and delegate to the extension method.
			Nirvana.EventTriggerListener.PointerEventDelegate arg0 = (Nirvana.EventTriggerListener.PointerEventDelegate)ToLua.CheckDelegate<Nirvana.EventTriggerListener.PointerEventDelegate>(L, 2);
			EventTriggerListenerExtensions.AddPointerExitListener(self, arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddPointerEnterListener(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddPointerEnterListener");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:AddPointerEnterListener");
			Nirvana.EventTriggerListener self = (Nirvana.EventTriggerListener)ToLua.CheckObject(L, 1, typeof(Nirvana.EventTriggerListener));
			// Enter registration uses the same PointerEventDelegate wrapping as the other pointer
			// listeners.
			Nirvana.EventTriggerListener.PointerEventDelegate arg0 = (Nirvana.EventTriggerListener.PointerEventDelegate)ToLua.CheckDelegate<Nirvana.EventTriggerListener.PointerEventDelegate>(L, 2);
			EventTriggerListenerExtensions.AddPointerEnterListener(self, arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddPointerDownListener(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddPointerDownListener");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:AddPointerDownListener");
			Nirvana.EventTriggerListener self = (Nirvana.EventTriggerListener)ToLua.CheckObject(L, 1, typeof(Nirvana.EventTriggerListener));
			// Down registration mirrors the pointer-up path; only the extension method that
			// receives the delegate differs.
			Nirvana.EventTriggerListener.PointerEventDelegate arg0 = (Nirvana.EventTriggerListener.PointerEventDelegate)ToLua.CheckDelegate<Nirvana.EventTriggerListener.PointerEventDelegate>(L, 2);
			EventTriggerListenerExtensions.AddPointerDownListener(self, arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddPointerClickListener(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddPointerClickListener");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:AddPointerClickListener");
			Nirvana.EventTriggerListener self = (Nirvana.EventTriggerListener)ToLua.CheckObject(L, 1, typeof(Nirvana.EventTriggerListener));
			// Click registration wraps the function the same way, so the callback gets pointer
			// event data like the other pointer listeners.
			Nirvana.EventTriggerListener.PointerEventDelegate arg0 = (Nirvana.EventTriggerListener.PointerEventDelegate)ToLua.CheckDelegate<Nirvana.EventTriggerListener.PointerEventDelegate>(L, 2);
			EventTriggerListenerExtensions.AddPointerClickListener(self, arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddMoveListener(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddMoveListener");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:AddMoveListener");
			Nirvana.EventTriggerListener self = (Nirvana.EventTriggerListener)ToLua.CheckObject(L, 1, typeof(Nirvana.EventTriggerListener));
			// Move is the only Add* entry that wraps the Lua function as an AxisEventDelegate
			// rather than a PointerEventDelegate.
			Nirvana.EventTriggerListener.AxisEventDelegate arg0 = (Nirvana.EventTriggerListener.AxisEventDelegate)ToLua.CheckDelegate<Nirvana.EventTriggerListener.AxisEventDelegate>(L, 2);
			EventTriggerListenerExtensions.AddMoveListener(self, arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddEndDragListener(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddEndDragListener");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:AddEndDragListener");
			Nirvana.EventTriggerListener self = (Nirvana.EventTriggerListener)ToLua.CheckObject(L, 1, typeof(Nirvana.EventTriggerListener));
			// End-drag registration returns to PointerEventDelegate, which pairs with the
			// OnEndDrag dispatch entry above.
			Nirvana.EventTriggerListener.PointerEventDelegate arg0 = (Nirvana.EventTriggerListener.PointerEventDelegate)ToLua.CheckDelegate<Nirvana.EventTriggerListener.PointerEventDelegate>(L, 2);
			EventTriggerListenerExtensions.AddEndDragListener(self, arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddDropListener(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddDropListener");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:AddDropListener");
			Nirvana.EventTriggerListener self = (Nirvana.EventTriggerListener)ToLua.CheckObject(L, 1, typeof(Nirvana.EventTriggerListener));
			// Drop registration uses PointerEventDelegate, the same data type that OnDrop accepts.
			Nirvana.EventTriggerListener.PointerEventDelegate arg0 = (Nirvana.EventTriggerListener.PointerEventDelegate)ToLua.CheckDelegate<Nirvana.EventTriggerListener.PointerEventDelegate>(L, 2);
			EventTriggerListenerExtensions.AddDropListener(self, arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddDragListener(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddDragListener");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:AddDragListener");
			Nirvana.EventTriggerListener self = (Nirvana.EventTriggerListener)ToLua.CheckObject(L, 1, typeof(Nirvana.EventTriggerListener));
			// Drag registration works the same way, and OnDrag above can trigger it from Lua for
			// testing.
			Nirvana.EventTriggerListener.PointerEventDelegate arg0 = (Nirvana.EventTriggerListener.PointerEventDelegate)ToLua.CheckDelegate<Nirvana.EventTriggerListener.PointerEventDelegate>(L, 2);
			EventTriggerListenerExtensions.AddDragListener(self, arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddBeginDragListener(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddBeginDragListener");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:AddBeginDragListener");
			Nirvana.EventTriggerListener self = (Nirvana.EventTriggerListener)ToLua.CheckObject(L, 1, typeof(Nirvana.EventTriggerListener));
			// Begin-drag registration is the last of the ten; like the others, it reports failures
			// to Lua through the catch and returns no results.
			Nirvana.EventTriggerListener.PointerEventDelegate arg0 = (Nirvana.EventTriggerListener.PointerEventDelegate)ToLua.CheckDelegate<Nirvana.EventTriggerListener.PointerEventDelegate>(L, 2);
			EventTriggerListenerExtensions.AddBeginDragListener(self, arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
