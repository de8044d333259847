/*
 * Registers ToluaCall with Lua as a plain class offering only string conversion.
 */
using System;
using LuaInterface;

public class ToluaCallWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ToluaCall), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
