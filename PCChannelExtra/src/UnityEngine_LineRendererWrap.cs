/*
 * Registers UnityEngine.LineRenderer with Lua under Renderer, exposing only the __tostring
 * metamethod.
 */
using System;
using LuaInterface;

public class UnityEngine_LineRendererWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.LineRenderer), typeof(UnityEngine.Renderer));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
