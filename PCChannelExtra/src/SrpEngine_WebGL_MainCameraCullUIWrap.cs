/*
 * Registers MainCameraCullUI with Lua as a MonoBehaviour subclass that exposes only __tostring.
 */
using LuaInterface;

public class SrpEngine_WebGL_MainCameraCullUIWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SrpEngine.WebGL.MainCameraCullUI), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}
}
