/*
 * Registers UnityEngine.SpriteRenderer with Lua as a Renderer subclass whose only own entry is
 * __tostring.
 */
using System;
using LuaInterface;

public class UnityEngine_SpriteRendererWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.SpriteRenderer), typeof(UnityEngine.Renderer));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
