/*
 * Registers the ClipItem handle type so Lua can hold and print play results.
 */
using LuaInterface;

public class WebGLWXAudio_ClipItemWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(WebGLWXAudio.ClipItem), typeof(object), null);
		L.RegFunction("__tostring", (LuaCSFunction)ToLua.op_ToString);
		L.EndClass();
	}
}
