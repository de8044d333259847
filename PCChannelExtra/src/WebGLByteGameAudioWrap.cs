/*
 * Exposes the static audio API of WebGLByteGameAudio to Lua through ToLua. Register binds each
 * Lua-visible name to a static callback. Each callback checks the exact argument count, converts
 * the Lua stack values to C# types, forwards them to the matching static method and pushes any
 * result. The play calls return a ClipItem that Lua later passes to StopAudioClip.
 */
using System;
using LuaInterface;

public class WebGLByteGameAudioWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass and EndClass must bracket the RegFunction calls so the functions land in the
		// WebGLByteGameAudio table, whose base is System.Object.
		L.BeginClass(typeof(WebGLByteGameAudio), typeof(System.Object));
		L.RegFunction("Initialize", new LuaCSFunction(Initialize));
		L.RegFunction("OnGameStop", new LuaCSFunction(OnGameStop));
		L.RegFunction("SetVolume", new LuaCSFunction(SetVolume));
		L.RegFunction("SetAudioSetting", new LuaCSFunction(SetAudioSetting));
		L.RegFunction("Update", new LuaCSFunction(Update));
		L.RegFunction("PlayBgmInId", new LuaCSFunction(PlayBgmInId));
		L.RegFunction("PlayBgm", new LuaCSFunction(PlayBgm));
		L.RegFunction("StopBgm", new LuaCSFunction(StopBgm));
		L.RegFunction("PlayAudioClipInId", new LuaCSFunction(PlayAudioClipInId));
		L.RegFunction("PlayAudioClip", new LuaCSFunction(PlayAudioClip));
		L.RegFunction("StopAudioClip", new LuaCSFunction(StopAudioClip));
		// Lets Lua print or concatenate the class table through ToLua's generic string conversion.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// Marks the method as a native callback that Lua can call under ahead-of-time compilation. The
	/// returned int is the number of values left on the Lua stack.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Initialize");

			ToLua.CheckArgsCount(L, 0);
			// The profile sample ends before the audio call, so it measures only argument checking
			// and not the work done by WebGLByteGameAudio.
			ToLuaProfile.AddProfileEndSample("l2c:Initialize");
			WebGLByteGameAudio.Initialize();
			return 0;
		}
		catch (Exception e)
		{
			// Turns the C# exception into a Lua error so it does not unwind through native Lua
			// code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnGameStop(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnGameStop");

			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:OnGameStop");
			WebGLByteGameAudio.OnGameStop();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetVolume(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetVolume");

			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetVolume");
			// Arguments are read by position: argument 1 is a Lua number narrowed to float, and
			// argument 2 must be a Lua boolean, so nil or a number fails the check.
			float a1 = (float)LuaDLL.luaL_checknumber(L, 1);
			bool a2 = LuaDLL.luaL_checkboolean(L, 2);
			WebGLByteGameAudio.SetVolume(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAudioSetting(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetAudioSetting");

			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetAudioSetting");
			// Fails unless argument 1 holds a WebGLWXAudioSetting object.
			WebGLWXAudioSetting a1 = (WebGLWXAudioSetting)ToLua.CheckObject<WebGLWXAudioSetting>(L, 1);
			WebGLByteGameAudio.SetAudioSetting(a1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Update");

			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:Update");
			WebGLByteGameAudio.Update();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayBgmInId(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PlayBgmInId");

			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:PlayBgmInId");
			// The cast truncates toward zero, so an id of 3.9 from Lua becomes 3.
			int a1 = (int)LuaDLL.luaL_checknumber(L, 1);
			WebGLByteGameAudio.PlayBgmInId(a1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayBgm(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PlayBgm");

			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:PlayBgm");
			string a1 = ToLua.CheckString(L, 1);
			WebGLByteGameAudio.PlayBgm(a1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopBgm(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StopBgm");

			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:StopBgm");
			WebGLByteGameAudio.StopBgm();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayAudioClipInId(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PlayAudioClipInId");

			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:PlayAudioClipInId");
			int a1 = (int)LuaDLL.luaL_checknumber(L, 1);
			bool a2 = LuaDLL.luaL_checkboolean(L, 2);
			// Argument 3 is converted from a Lua function to a System.Action that the audio code
			// can invoke later.
			System.Action a3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
			WebGLByteGameAudio.ClipItem o = WebGLByteGameAudio.PlayAudioClipInId(a1, a2, a3);
			// Pushes the ClipItem as userdata and returns 1, giving Lua a handle it can later pass
			// to StopAudioClip.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayAudioClip(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PlayAudioClip");

			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:PlayAudioClip");
			// Works the same way as PlayAudioClipInId, except that the clip is chosen by a string
			// instead of an integer id.
			string a1 = ToLua.CheckString(L, 1);
			bool a2 = LuaDLL.luaL_checkboolean(L, 2);
			System.Action a3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
			WebGLByteGameAudio.ClipItem o = WebGLByteGameAudio.PlayAudioClip(a1, a2, a3);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopAudioClip(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StopAudioClip");

			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:StopAudioClip");
			// Argument 1 must be a ClipItem handle, such as one returned by PlayAudioClip or
			// PlayAudioClipInId.
			WebGLByteGameAudio.ClipItem a1 = (WebGLByteGameAudio.ClipItem)ToLua.CheckObject<WebGLByteGameAudio.ClipItem>(L, 1);
			WebGLByteGameAudio.StopAudioClip(a1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
