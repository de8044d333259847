/*
 * Registers ClipItem with only __tostring, so Lua holds it as an opaque handle.
 */
using System;
using LuaInterface;

public class WebGLByteGameAudio_ClipItemWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(WebGLByteGameAudio.ClipItem), typeof(System.Object));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}
}
