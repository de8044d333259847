/*
 * Registers an empty AnimatorUtility static library for Lua, with no functions in it.
 */
using System;
using LuaInterface;

public class SrpEngine_AnimatorUtilityWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("AnimatorUtility");
		L.EndStaticLibs();
	}
}
