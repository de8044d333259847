/// <summary>
/// Binds the PlayClip method of an AnimationAttach component for Lua, with MonoBehaviour as its Lua
/// base class. The callback checks three slots, the component, an Animation and a clip-name string,
/// and forwards them. Nothing is returned to Lua.
/// </summary>
public class SrpEngine_WebGL_AnimationAttachWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(global::SrpEngine.WebGL.AnimationAttach), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("PlayClip", new LuaInterface.LuaCSFunction(PlayClip));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int PlayClip(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PlayClip");

			// The three slots are the colon-call receiver plus the two method arguments, as in
			// attach:PlayClip(anim, name).
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:PlayClip");

			global::SrpEngine.WebGL.AnimationAttach obj = (global::SrpEngine.WebGL.AnimationAttach)LuaInterface.ToLua.CheckObject<global::SrpEngine.WebGL.AnimationAttach>(L, 1);
			// Slot 2 is checked against the Animation type and raises a Lua error if it holds
			// anything else.
			UnityEngine.Animation arg0 = (UnityEngine.Animation)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Animation));
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.PlayClip(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
