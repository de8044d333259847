/*
 * Registers UnityEvent<Vector2> with Lua under UnityEventBase; the third argument gives the
 * generic type the Lua name UnityEvent_UnityEngine_Vector2, and only __tostring is bound.
 */
using System;
using LuaInterface;

public class UnityEngine_Events_UnityEvent_UnityEngine_Vector2Wrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent<UnityEngine.Vector2>), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent_UnityEngine_Vector2");
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
