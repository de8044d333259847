/*
 * Binds the static audio API of SrpEngine.WebGL.WebGLWebAudio to Lua. Each callback validates its
 * argument count, converts the stack slots, calls the matching static method and pushes any result
 * back. The two clip-playing callbacks return a WebGLWebAudio.AudioSourceItem to Lua as userdata,
 * which Lua can later pass to StopAudioClip or query through the AudioSourceItem wrapper's
 * IsPlayError. UseCache is exposed read-only.
 */
using System;
using LuaInterface;

public class SrpEngine_WebGL_WebGLWebAudioWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SrpEngine.WebGL.WebGLWebAudio), typeof(object), null);
		L.RegFunction("Initialize", new LuaCSFunction(Initialize));
		L.RegFunction("SetAudioSetting", new LuaCSFunction(SetAudioSetting));
		L.RegFunction("SetVolume", new LuaCSFunction(SetVolume));
		L.RegFunction("PlayBgmInId", new LuaCSFunction(PlayBgmInId));
		L.RegFunction("PlayBgm", new LuaCSFunction(PlayBgm));
		L.RegFunction("StopBgm", new LuaCSFunction(StopBgm));
		L.RegFunction("PlayAudioClipInId", new LuaCSFunction(PlayAudioClipInId));
		L.RegFunction("PlayAudioClip", new LuaCSFunction(PlayAudioClip));
		L.RegFunction("StopAudioClip", new LuaCSFunction(StopAudioClip));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Passing null as the setter leaves UseCache read-only from Lua; only the getter is bound.
		L.RegVar("UseCache", new LuaCSFunction(get_UseCache), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Initialize");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:Initialize");
			SrpEngine.WebGL.WebGLWebAudio.Initialize();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAudioSetting(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetAudioSetting");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetAudioSetting");
			// CheckObject requires slot 1 to hold a WebGLWXAudioSetting userdata, so a value of
			// another type fails here rather than inside SetAudioSetting.
			WebGLWXAudioSetting arg0 = (WebGLWXAudioSetting)ToLua.CheckObject<WebGLWXAudioSetting>(L, 1);
			SrpEngine.WebGL.WebGLWebAudio.SetAudioSetting(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVolume(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetVolume");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetVolume");
			// The volume is read as a double and narrowed to float; the bool in slot 2 is
			// forwarded unchanged as the second argument.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			SrpEngine.WebGL.WebGLWebAudio.SetVolume(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayBgmInId(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PlayBgmInId");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:PlayBgmInId");
			// An id of 12.6 reaches PlayBgmInId as 12, because the cast truncates.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			SrpEngine.WebGL.WebGLWebAudio.PlayBgmInId(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayBgm(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PlayBgm");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:PlayBgm");
			string arg0 = ToLua.CheckString(L, 1);
			SrpEngine.WebGL.WebGLWebAudio.PlayBgm(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopBgm(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StopBgm");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:StopBgm");
			SrpEngine.WebGL.WebGLWebAudio.StopBgm();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayAudioClipInId(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PlayAudioClipInId");
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:PlayAudioClipInId");
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			// The Lua function in slot 3 is wrapped as a System.Action that WebGLWebAudio can
			// invoke later.
			System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
			SrpEngine.WebGL.WebGLWebAudio.AudioSourceItem o = SrpEngine.WebGL.WebGLWebAudio.PlayAudioClipInId(arg0, arg1, arg2);
			// The returned item is pushed as userdata and 1 is returned; Lua keeps this handle to
			// pass to StopAudioClip.
			ToLua.PushObject(L, (object)o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayAudioClip(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PlayAudioClip");
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:PlayAudioClip");
			// Same shape as PlayAudioClipInId, but the clip is chosen by a string name instead of
			// a numeric id.
			string arg0 = ToLua.CheckString(L, 1);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
			SrpEngine.WebGL.WebGLWebAudio.AudioSourceItem o = SrpEngine.WebGL.WebGLWebAudio.PlayAudioClip(arg0, arg1, arg2);
			ToLua.PushObject(L, (object)o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopAudioClip(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StopAudioClip");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:StopAudioClip");
			// Slot 1 must be an AudioSourceItem userdata, such as the one pushed by PlayAudioClip
			// or PlayAudioClipInId.
			SrpEngine.WebGL.WebGLWebAudio.AudioSourceItem arg0 = (SrpEngine.WebGL.WebGLWebAudio.AudioSourceItem)ToLua.CheckObject<SrpEngine.WebGL.WebGLWebAudio.AudioSourceItem>(L, 1);
			SrpEngine.WebGL.WebGLWebAudio.StopAudioClip(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UseCache(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get SrpEngine.WebGL.WebGLWebAudio.UseCache");
			// UseCache is read on each access and pushed as a Lua boolean, so Lua always sees its
			// current value.
			LuaDLL.lua_pushboolean(L, SrpEngine.WebGL.WebGLWebAudio.UseCache);
			ToLuaProfile.AddProfileEndSample("l2c:get SrpEngine.WebGL.WebGLWebAudio.UseCache");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
