/*
 * Registers the same MainCameraCullUI type again, exposing only __tostring under the MonoBehaviour
 * base.
 */
using LuaInterface;

public class SrpEngine_WebGL_MainCamermCullUIWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SrpEngine.WebGL.MainCameraCullUI), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}
}
