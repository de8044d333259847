/*
 * Registers Nirvana.AccordionElement for Lua as a Toggle subclass, adding just a __tostring of its
 * own.
 */
using System;
using LuaInterface;

public class Nirvana_AccordionElementWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Nirvana.AccordionElement), typeof(UnityEngine.UI.Toggle));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
