/*
 * Registers GridLayoutGroup for Lua beneath LayoutGroup, with __tostring its single registered
 * member.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_GridLayoutGroupWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.GridLayoutGroup), typeof(UnityEngine.UI.LayoutGroup));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
