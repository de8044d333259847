/*
 * Registers Slider.SliderEvent for Lua as a UnityEvent<float> subclass exposing nothing but
 * __tostring.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_Slider_SliderEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Slider.SliderEvent), typeof(UnityEngine.Events.UnityEvent<float>));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
