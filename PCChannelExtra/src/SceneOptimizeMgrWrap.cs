/*
 * Registers SceneOptimizeMgr with Lua as a plain class offering only string conversion.
 */
using System;
using LuaInterface;

public class SceneOptimizeMgrWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SceneOptimizeMgr), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
