/*
 * Registers UnityEngine.ReflectionProbe with Lua as a Behaviour subclass whose only own entry is
 * __tostring.
 */
using System;
using LuaInterface;

public class UnityEngine_ReflectionProbeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ReflectionProbe), typeof(UnityEngine.Behaviour));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
