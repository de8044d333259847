/*
 * Registers HorizontalOrVerticalLayoutGroup under LayoutGroup with only __tostring; the horizontal
 * and vertical group bindings use it as base.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_HorizontalOrVerticalLayoutGroupWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.HorizontalOrVerticalLayoutGroup), typeof(UnityEngine.UI.LayoutGroup));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
