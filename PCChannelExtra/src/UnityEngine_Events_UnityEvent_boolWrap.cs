/*
 * Registers UnityEvent<bool> with Lua under UnityEventBase with the Lua name UnityEvent_bool,
 * binding only __tostring.
 */
using System;
using LuaInterface;

public class UnityEngine_Events_UnityEvent_boolWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent<bool>), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent_bool");
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
