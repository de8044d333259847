/*
 * Binds Button to Lua, with Selectable as its Lua base class. SetClickListener and
 * AddClickListener take a Lua function, convert it to a UnityAction and forward it to the matching
 * ButtonExtensions method. The onClick property reads or replaces the button's ButtonClickedEvent.
 * Errors from any callback surface in Lua through toluaL_exception.
 */
using System;
using LuaInterface;
using UnityEngine.Events;
using UnityEngine.UI;

public class UnityEngine_UI_ButtonWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Button), typeof(Selectable));
		L.RegFunction("SetClickListener", new LuaCSFunction(SetClickListener));
		L.RegFunction("AddClickListener", new LuaCSFunction(AddClickListener));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("onClick", new LuaCSFunction(get_onClick), new LuaCSFunction(set_onClick));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetClickListener(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetClickListener");
			// Exactly two arguments are required: the button in slot 1 and the callback in slot 2.
			ToLua.CheckArgsCount(L, 2);
			// The profile sample ends here, so it covers only the argument-count check and not the
			// conversions or the extension call.
			ToLuaProfile.AddProfileEndSample("l2c:SetClickListener");
			Button obj = (Button)ToLua.CheckObject<Button>(L, 1);
			// CheckDelegate converts the Lua function in slot 2 into a UnityAction delegate.
			UnityAction arg0 = (UnityAction)ToLua.CheckDelegate<UnityAction>(L, 2);
			ButtonExtensions.SetClickListener(obj, arg0);
			// Nothing is pushed back to Lua, so the call returns 0 results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddClickListener(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddClickListener");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:AddClickListener");
			Button obj = (Button)ToLua.CheckObject<Button>(L, 1);
			UnityAction arg0 = (UnityAction)ToLua.CheckDelegate<UnityAction>(L, 2);
			ButtonExtensions.AddClickListener(obj, arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onClick(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get UnityEngine.UI.Button.onClick");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			Button obj = (Button)o;
			Button.ButtonClickedEvent ret = obj.onClick;
			// The event object is the single result left on the stack.
			ToLua.PushObject(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get UnityEngine.UI.Button.onClick");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onClick(IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set UnityEngine.UI.Button onClick");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			Button obj = (Button)o;
			Button.ButtonClickedEvent arg0 = (Button.ButtonClickedEvent)ToLua.CheckObject<Button.ButtonClickedEvent>(L, 2);
			// Assigning replaces the button's whole event object, so listeners held by the
			// previous event no longer fire for this button.
			obj.onClick = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set UnityEngine.UI.Button onClick");
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClick on a nil value");
		}
	}
}
