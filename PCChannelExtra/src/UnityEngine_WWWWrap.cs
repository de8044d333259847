/*
 * Registers WWW for Lua as a CustomYieldInstruction subclass with a __tostring metamethod alone.
 */
using System;
using LuaInterface;

public class UnityEngine_WWWWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.WWW), typeof(UnityEngine.CustomYieldInstruction));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
