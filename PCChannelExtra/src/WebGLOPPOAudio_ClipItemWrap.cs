/*
 * Registers WebGLOPPOAudio.ClipItem with Lua as an opaque handle that has only __tostring.
 */
using System;
using LuaInterface;

public class WebGLOPPOAudio_ClipItemWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(WebGLOPPOAudio.ClipItem), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
