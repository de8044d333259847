/*
 * Registers ShowFPS with Lua under MonoBehaviour, adding only string conversion.
 */
using System;
using LuaInterface;

public class ShowFPSWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ShowFPS), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
