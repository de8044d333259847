/*
 * Registers AudioBehaviour with Lua under Behaviour, binding only the __tostring metamethod and no
 * members.
 */
using System;
using LuaInterface;

public class UnityEngine_AudioBehaviourWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AudioBehaviour), typeof(UnityEngine.Behaviour));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
