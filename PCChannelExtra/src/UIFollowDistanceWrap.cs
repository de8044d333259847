/*
 * Registers UIFollowDistance with Lua as a MonoBehaviour subclass whose only binding is string
 * conversion.
 */
using System;
using LuaInterface;

public class UIFollowDistanceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIFollowDistance), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
