/*
 * Registers Dropdown.DropdownEvent for Lua as a UnityEvent<int> subclass, registering nothing
 * beyond __tostring.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_Dropdown_DropdownEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Dropdown.DropdownEvent), typeof(UnityEngine.Events.UnityEvent<int>));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
