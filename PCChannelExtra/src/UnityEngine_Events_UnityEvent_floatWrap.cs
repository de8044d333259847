/*
 * Registers UnityEvent<float> with Lua under UnityEventBase with the Lua name UnityEvent_float,
 * binding only __tostring.
 */
using System;
using LuaInterface;

public class UnityEngine_Events_UnityEvent_floatWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent<float>), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent_float");
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
