/*
 * Registers Nirvana.UIGradient for Lua under BaseMeshEffect, adding only string conversion.
 */
using System;
using LuaInterface;

public class Nirvana_UIGradientWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Nirvana.UIGradient), typeof(UnityEngine.UI.BaseMeshEffect));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
