/*
 * Exposes the AnimatorStateInfo struct to Lua with no base type and only string conversion.
 */
using System;
using LuaInterface;

public class UnityEngine_AnimatorStateInfoWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AnimatorStateInfo), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
