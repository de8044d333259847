/*
 * Registers the Scene struct with Lua with no base type, exposing only __tostring.
 */
using System;
using LuaInterface;

public class UnityEngine_SceneManagement_SceneWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.SceneManagement.Scene), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
