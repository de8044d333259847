/*
 * Registers UnityEngine.RuntimeAnimatorController with Lua under UnityEngine.Object, exposing only
 * the __tostring metamethod.
 */
using System;
using LuaInterface;

public class UnityEngine_RuntimeAnimatorControllerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.RuntimeAnimatorController), typeof(UnityEngine.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
