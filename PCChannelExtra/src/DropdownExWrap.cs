/*
 * Registers DropdownEx for Lua under Dropdown, adding only __tostring.
 */
using System;
using LuaInterface;

public class DropdownExWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DropdownEx), typeof(UnityEngine.UI.Dropdown));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
