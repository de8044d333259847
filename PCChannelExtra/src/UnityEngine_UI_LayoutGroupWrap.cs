/*
 * Registers LayoutGroup for Lua as a UIBehaviour subclass with __tostring; the grid and
 * horizontal-or-vertical bindings derive from it.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_LayoutGroupWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.LayoutGroup), typeof(UnityEngine.EventSystems.UIBehaviour));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
