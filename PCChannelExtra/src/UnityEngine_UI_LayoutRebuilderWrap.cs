/*
 * Registers LayoutRebuilder for Lua, based on System.Object, exposing only a __tostring
 * metamethod.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_LayoutRebuilderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.LayoutRebuilder), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
