/*
 * Exposes WebGLOPPOAudio's static volume, BGM and clip calls to Lua through tolua. Register builds
 * the class table, and each callback checks the exact number of Lua arguments before converting
 * them by stack position. It then calls the C# method and returns how many results it pushed. Clip
 * handles flow out of PlayAudioClip and PlayAudioClipInId and back into StopAudioClip. Any C#
 * exception is caught and raised as a Lua error.
 */
using System;
using LuaInterface;

public class WebGLOPPOAudioWrap
{
	public static void Register(LuaState L)
	{
		// Registration must happen between BeginClass and EndClass, and each string is the name
		// exposed to Lua.
		L.BeginClass(typeof(WebGLOPPOAudio), typeof(System.Object));
		L.RegFunction("SetVolume", SetVolume);
		L.RegFunction("PlayBgmInId", PlayBgmInId);
		L.RegFunction("PlayBgm", PlayBgm);
		L.RegFunction("StopBgm", StopBgm);
		L.RegFunction("PlayAudioClipInId", PlayAudioClipInId);
		L.RegFunction("PlayAudioClip", PlayAudioClip);
		L.RegFunction("StopAudioClip", StopAudioClip);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua code invoke this static callback in an ahead-of-time build.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVolume(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetVolume");
			// Exactly two arguments are required, the volume and a flag.
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetVolume");
			// luaL_checknumber gives a double, which is cast down to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			WebGLOPPOAudio.SetVolume(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			// The exception becomes a Lua error, and the callback returns what toluaL_exception
			// gives back.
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
			// Casting to int drops the fraction, so 4.5 is sent as 4.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			WebGLOPPOAudio.PlayBgmInId(arg0);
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
			WebGLOPPOAudio.PlayBgm(arg0);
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
			WebGLOPPOAudio.StopBgm();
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
			// The Lua function becomes a C# Action, so the audio code can call back into Lua
			// later.
			System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
			WebGLOPPOAudio.ClipItem o = WebGLOPPOAudio.PlayAudioClipInId(arg0, arg1, arg2);
			// The handle is the single result, and Lua keeps it to stop this clip later.
			ToLua.Push(L, o);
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
			string arg0 = ToLua.CheckString(L, 1);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
			WebGLOPPOAudio.ClipItem o = WebGLOPPOAudio.PlayAudioClip(arg0, arg1, arg2);
			ToLua.Push(L, o);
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
			// Argument 1 must be a WebGLOPPOAudio.ClipItem, otherwise CheckObject raises a Lua
			// error.
			WebGLOPPOAudio.ClipItem arg0 = (WebGLOPPOAudio.ClipItem)ToLua.CheckObject<WebGLOPPOAudio.ClipItem>(L, 1);
			WebGLOPPOAudio.StopAudioClip(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
