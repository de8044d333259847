/*
 * Registers Outline for Lua beneath Shadow, with __tostring as its only member.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_OutlineWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Outline), typeof(UnityEngine.UI.Shadow));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
