/*
 * Registers UIJoystick with Lua as a MonoBehaviour subclass that binds only string conversion.
 */
using System;
using LuaInterface;

public class UIJoystickWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIJoystick), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
