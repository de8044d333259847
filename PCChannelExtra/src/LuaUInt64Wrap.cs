/*
 * Registers LuaUInt64 with Lua, giving it only a tostring metamethod.
 */
using System;
using LuaInterface;

public class LuaUInt64Wrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaUInt64), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
