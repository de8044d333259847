/*
 * Registers RawImage for Lua as a MaskableGraphic subclass with only a __tostring metamethod.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_RawImageWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.RawImage), typeof(UnityEngine.UI.MaskableGraphic));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
