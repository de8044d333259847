/*
 * Registers EncryptMgr for Lua under System.Object, adding only __tostring.
 */
using System;
using LuaInterface;

public class EncryptMgrWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EncryptMgr), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
