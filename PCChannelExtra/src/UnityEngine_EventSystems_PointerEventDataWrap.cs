/*
 * Registers PointerEventData with Lua under BaseEventData, alongside AxisEventData, binding only
 * the __tostring metamethod for it.
 */
using System;
using LuaInterface;

public class UnityEngine_EventSystems_PointerEventDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.EventSystems.PointerEventData), typeof(UnityEngine.EventSystems.BaseEventData));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
