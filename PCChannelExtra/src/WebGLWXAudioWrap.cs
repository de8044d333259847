/*
 * Exposes the static audio methods of WebGLWXAudio to Lua through ToLua: Register builds a Lua
 * class table whose entries point at the private callbacks below. Each callback checks the exact
 * number of Lua arguments, reads them from the stack by position, calls the matching WebGLWXAudio
 * method and returns how many values it pushed. PlayAudioClip and PlayAudioClipInId hand a
 * ClipItem back to Lua, and StopAudioClip expects that same object type as its argument, so
 * ClipItem must also be registered for these handles to pass type checks.
 */
using System;
using LuaInterface;

public class WebGLWXAudioWrap
{
	public static void Register(LuaState L)
	{
		// The class table gets object as its base type; every entry is a static function, so Lua
		// must call them with dot syntax, because a colon call adds a self argument and fails the
		// argument count check.
		L.BeginClass(typeof(WebGLWXAudio), typeof(object), null);
		L.RegFunction("Initialize", (LuaCSFunction)Initialize);
		L.RegFunction("OnGameStop", (LuaCSFunction)OnGameStop);
		L.RegFunction("SetAudioSetting", (LuaCSFunction)SetAudioSetting);
		L.RegFunction("SetTimeoutEndTimeLengthRatio", (LuaCSFunction)SetTimeoutEndTimeLengthRatio);
		L.RegFunction("SetVolume", (LuaCSFunction)SetVolume);
		L.RegFunction("Update", (LuaCSFunction)Update);
		L.RegFunction("PlayBgmInId", (LuaCSFunction)PlayBgmInId);
		L.RegFunction("PlayBgm", (LuaCSFunction)PlayBgm);
		L.RegFunction("StopBgm", (LuaCSFunction)StopBgm);
		L.RegFunction("PlayAudioClipInId", (LuaCSFunction)PlayAudioClipInId);
		L.RegFunction("PlayAudioClip", (LuaCSFunction)PlayAudioClip);
		L.RegFunction("StopAudioClip", (LuaCSFunction)StopAudioClip);
		// __tostring lets Lua print or tostring a value of this class through ToLua's shared
		// formatter.
		L.RegFunction("__tostring", (LuaCSFunction)ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method so AOT builds can call it from native Lua code; each
	/// callback returns the count of values it pushed onto the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Initialize(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Initialize");
			// CheckArgsCount raises an error unless exactly the given number of arguments was
			// passed, so extra arguments from Lua are rejected rather than ignored.
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:Initialize");

			WebGLWXAudio.Initialize();
			return 0;
		}
		catch (Exception e)
		{
			// A managed exception is turned into a Lua error here instead of escaping across the
			// native call boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnGameStop(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnGameStop");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:OnGameStop");

			WebGLWXAudio.OnGameStop();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAudioSetting(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetAudioSetting");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetAudioSetting");

			WebGLWXAudio.SetAudioSetting((WebGLWXAudioSetting)ToLua.CheckObject<WebGLWXAudioSetting>(L, 1));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTimeoutEndTimeLengthRatio(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetTimeoutEndTimeLengthRatio");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetTimeoutEndTimeLengthRatio");

			// luaL_checknumber returns a double, so the ratio is narrowed to float.
			WebGLWXAudio.SetTimeoutEndTimeLengthRatio((float)LuaDLL.luaL_checknumber(L, 1));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetVolume(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetVolume");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetVolume");

			// Arguments are read by stack position: slot 1 is the volume and slot 2 the force
			// flag.
			float volume = (float)LuaDLL.luaL_checknumber(L, 1);
			bool force = LuaDLL.luaL_checkboolean(L, 2);
			WebGLWXAudio.SetVolume(volume, force);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Update");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:Update");

			WebGLWXAudio.Update();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayBgmInId(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PlayBgmInId");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:PlayBgmInId");

			// The cast to int truncates toward zero, so an id of 3.9 from Lua becomes 3.
			WebGLWXAudio.PlayBgmInId((int)LuaDLL.luaL_checknumber(L, 1));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayBgm(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PlayBgm");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:PlayBgm");

			WebGLWXAudio.PlayBgm(ToLua.CheckString(L, 1));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopBgm(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StopBgm");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:StopBgm");

			WebGLWXAudio.StopBgm();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayAudioClipInId(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PlayAudioClipInId");
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:PlayAudioClipInId");

			int number = (int)LuaDLL.luaL_checknumber(L, 1);
			bool force = LuaDLL.luaL_checkboolean(L, 2);
			// CheckDelegate converts the Lua function in slot 3 into an Action, which the audio
			// call receives as its end callback.
			Action onEnd = (Action)ToLua.CheckDelegate<Action>(L, 3);
			WebGLWXAudio.ClipItem clip = WebGLWXAudio.PlayAudioClipInId(number, force, onEnd);
			// The returned ClipItem is pushed back to Lua so the caller can keep it and later pass
			// it to StopAudioClip; returning 1 tells Lua there is one result.
			ToLua.PushObject(L, clip);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayAudioClip(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PlayAudioClip");
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:PlayAudioClip");

			string text = ToLua.CheckString(L, 1);
			bool force = LuaDLL.luaL_checkboolean(L, 2);
			Action onEnd = (Action)ToLua.CheckDelegate<Action>(L, 3);
			// Same handle return as PlayAudioClipInId, with a clip name string in slot 1 instead
			// of a numeric id.
			WebGLWXAudio.ClipItem clip = WebGLWXAudio.PlayAudioClip(text, force, onEnd);
			ToLua.PushObject(L, clip);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopAudioClip(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StopAudioClip");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:StopAudioClip");

			// Slot 1 is checked as a ClipItem, the handle type returned by the two play callbacks.
			WebGLWXAudio.StopAudioClip((WebGLWXAudio.ClipItem)ToLua.CheckObject<WebGLWXAudio.ClipItem>(L, 1));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
