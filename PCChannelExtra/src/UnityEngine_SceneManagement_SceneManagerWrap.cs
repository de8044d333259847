/*
 * Registers UnityEngine.SceneManagement.SceneManager with Lua, rooted at System.Object, exposing
 * only the __tostring metamethod.
 */
using System;
using LuaInterface;

public class UnityEngine_SceneManagement_SceneManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.SceneManagement.SceneManager), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
