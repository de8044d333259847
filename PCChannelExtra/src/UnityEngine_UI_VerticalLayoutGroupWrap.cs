/*
 * Registers VerticalLayoutGroup for Lua beneath HorizontalOrVerticalLayoutGroup, adding just a
 * __tostring metamethod.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_VerticalLayoutGroupWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.VerticalLayoutGroup), typeof(UnityEngine.UI.HorizontalOrVerticalLayoutGroup));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
