/*
 * Registers UnityEngine.ScriptableObject with Lua as a UnityEngine.Object subclass whose only own
 * entry is __tostring.
 */
using System;
using LuaInterface;

public class UnityEngine_ScriptableObjectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ScriptableObject), typeof(UnityEngine.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
