/*
 * Registers UnityEvent<string> with Lua under UnityEventBase with the Lua name UnityEvent_string,
 * binding only __tostring.
 */
using System;
using LuaInterface;

public class UnityEngine_Events_UnityEvent_stringWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent<string>), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent_string");
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
