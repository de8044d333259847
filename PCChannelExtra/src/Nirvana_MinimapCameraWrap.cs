/*
 * Registers Nirvana.MinimapCamera for Lua under MonoBehaviour, adding only string conversion.
 */
using System;
using LuaInterface;

public class Nirvana_MinimapCameraWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Nirvana.MinimapCamera), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
