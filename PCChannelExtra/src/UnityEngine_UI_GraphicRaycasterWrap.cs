/*
 * Registers GraphicRaycaster for Lua under BaseRaycaster, adding a __tostring metamethod and no
 * other members.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_GraphicRaycasterWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.GraphicRaycaster), typeof(UnityEngine.EventSystems.BaseRaycaster));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
