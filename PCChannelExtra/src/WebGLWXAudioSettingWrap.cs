/// <summary>
/// Registers WebGLWXAudioSetting in Lua as a ScriptableObject subclass with only a tostring
/// binding.
/// </summary>
public class WebGLWXAudioSettingWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(WebGLWXAudioSetting), typeof(UnityEngine.ScriptableObject), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
