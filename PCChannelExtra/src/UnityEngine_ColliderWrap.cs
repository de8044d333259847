/*
 * Registers Collider with Lua as a Component subclass, binding only the __tostring metamethod.
 */
using System;
using LuaInterface;

public class UnityEngine_ColliderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Collider), typeof(UnityEngine.Component));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
