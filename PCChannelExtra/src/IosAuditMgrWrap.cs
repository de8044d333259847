/*
 * Exposes IosAuditMgr to Lua as a plain object with string conversion only.
 */
using System;
using LuaInterface;

public class IosAuditMgrWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(IosAuditMgr), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
