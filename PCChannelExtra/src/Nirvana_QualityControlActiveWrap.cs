/*
 * Registers QualityControlActive with Lua as a MonoBehaviour subclass whose only own entry is
 * __tostring.
 */
using LuaInterface;
using Nirvana;
using UnityEngine;

public class Nirvana_QualityControlActiveWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(QualityControlActive), typeof(MonoBehaviour), null);
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}
}
