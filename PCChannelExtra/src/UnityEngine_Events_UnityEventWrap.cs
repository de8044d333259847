/*
 * Registers the parameterless UnityEvent with Lua under UnityEventBase, binding only the
 * __tostring metamethod.
 */
using System;
using LuaInterface;

public class UnityEngine_Events_UnityEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent), typeof(UnityEngine.Events.UnityEventBase));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
