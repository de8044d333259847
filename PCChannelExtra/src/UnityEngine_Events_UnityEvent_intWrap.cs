/*
 * Registers UnityEvent<int> with Lua under UnityEventBase with the Lua name UnityEvent_int,
 * binding only __tostring.
 */
using System;
using LuaInterface;

public class UnityEngine_Events_UnityEvent_intWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent<int>), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent_int");
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
