/*
 * Registers List<string> with Lua under the plain name List_string, offering only its string
 * conversion.
 */
using System;
using LuaInterface;

public class System_Collections_Generic_List_stringWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(System.Collections.Generic.List<string>), typeof(System.Object), "List_string");
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
