/*
 * Registers Slider for Lua as a Selectable subclass with only __tostring.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_SliderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Slider), typeof(UnityEngine.UI.Selectable));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
