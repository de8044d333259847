/*
 * Registers Nirvana.PageView for Lua under UIBehaviour, adding only string conversion.
 */
using System;
using LuaInterface;

public class Nirvana_PageViewWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Nirvana.PageView), typeof(UnityEngine.EventSystems.UIBehaviour));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
