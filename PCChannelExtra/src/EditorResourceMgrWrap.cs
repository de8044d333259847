/*
 * Registers EditorResourceMgr for Lua under System.Object, adding only __tostring.
 */
using System;
using LuaInterface;

public class EditorResourceMgrWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EditorResourceMgr), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
