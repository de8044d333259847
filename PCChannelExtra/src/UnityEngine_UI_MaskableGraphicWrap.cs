/*
 * Registers MaskableGraphic under Graphic for Lua; the Image, RawImage and Text bindings name it
 * as base.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_MaskableGraphicWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.MaskableGraphic), typeof(UnityEngine.UI.Graphic));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
