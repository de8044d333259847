/*
 * Registers BaseCellNodeList with Lua as a MonoBehaviour subclass that adds only a tostring.
 */
using System;
using LuaInterface;

public class BaseCellNodeListWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(BaseCellNodeList), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
