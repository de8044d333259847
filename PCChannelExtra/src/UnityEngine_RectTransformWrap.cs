/*
 * Registers UnityEngine.RectTransform with Lua as a Transform subclass whose only own entry is
 * __tostring.
 */
using System;
using LuaInterface;

public class UnityEngine_RectTransformWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.RectTransform), typeof(UnityEngine.Transform));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
