/*
 * Registers Shadow for Lua under BaseMeshEffect; the Outline binding builds on it.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_ShadowWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Shadow), typeof(UnityEngine.UI.BaseMeshEffect));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
