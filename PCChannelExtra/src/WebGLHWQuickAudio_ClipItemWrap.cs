/*
 * Registers WebGLHWQuickAudio.ClipItem with Lua as an opaque handle that has only __tostring.
 */
using System;
using LuaInterface;

public class WebGLHWQuickAudio_ClipItemWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(WebGLHWQuickAudio.ClipItem), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
