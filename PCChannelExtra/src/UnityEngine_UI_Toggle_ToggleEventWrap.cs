/*
 * Registers Toggle.ToggleEvent for Lua as a UnityEvent<bool> subclass whose only registered member
 * is __tostring.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_Toggle_ToggleEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Toggle.ToggleEvent), typeof(UnityEngine.Events.UnityEvent<bool>));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
