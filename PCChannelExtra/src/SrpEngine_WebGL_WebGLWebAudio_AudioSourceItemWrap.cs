/*
 * Exposes AudioSourceItem to Lua so a handle returned by the audio play calls can be asked whether
 * playback failed; IsPlayError is the only method bound.
 */
using System;
using LuaInterface;

public class SrpEngine_WebGL_WebGLWebAudio_AudioSourceItemWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SrpEngine.WebGL.WebGLWebAudio.AudioSourceItem), typeof(object), null);
		L.RegFunction("IsPlayError", new LuaCSFunction(IsPlayError));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsPlayError(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsPlayError");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:IsPlayError");
			// Called as item:IsPlayError(), so the item itself is slot 1 and the argument count is
			// 1.
			SrpEngine.WebGL.WebGLWebAudio.AudioSourceItem obj = (SrpEngine.WebGL.WebGLWebAudio.AudioSourceItem)ToLua.CheckObject<SrpEngine.WebGL.WebGLWebAudio.AudioSourceItem>(L, 1);
			bool o = obj.IsPlayError();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
