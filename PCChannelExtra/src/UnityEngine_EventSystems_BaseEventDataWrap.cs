/*
 * Registers BaseEventData with Lua under AbstractEventData, the middle link of the event-data
 * chain, binding only __tostring.
 */
using System;
using LuaInterface;

public class UnityEngine_EventSystems_BaseEventDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.EventSystems.BaseEventData), typeof(UnityEngine.EventSystems.AbstractEventData));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
