/*
 * Registers the UnityEngine.Rect struct with Lua with no base type, exposing only __tostring.
 */
using System;
using LuaInterface;

public class UnityEngine_RectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Rect), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
