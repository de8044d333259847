/*
 * Registers RuntimeAssetHelper with Lua as a plain class whose only function is string conversion.
 */
using System;
using LuaInterface;

public class RuntimeAssetHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(RuntimeAssetHelper), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
