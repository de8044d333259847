/*
 * Registers UnityEngine.MeshRenderer with Lua under Renderer, exposing only the __tostring
 * metamethod.
 */
using System;
using LuaInterface;

public class UnityEngine_MeshRendererWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.MeshRenderer), typeof(UnityEngine.Renderer));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
