/*
 * Registers Dropdown for Lua with Selectable as its base and a __tostring metamethod only.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_DropdownWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Dropdown), typeof(UnityEngine.UI.Selectable));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
