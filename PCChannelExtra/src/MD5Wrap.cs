/*
 * Registers an empty static Lua library named MD5, with no functions.
 */
using System;
using LuaInterface;

public class MD5Wrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("MD5");
		L.EndStaticLibs();
	}
}
