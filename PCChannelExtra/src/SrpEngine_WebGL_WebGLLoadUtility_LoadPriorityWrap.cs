/*
 * Makes the LoadPriority enum readable from Lua. Register builds an enum table on the LuaState,
 * binding one getter per name, including MaxPriorityCount, and an IntToEnum converter. It then
 * installs this class's CheckType and Push as the LoadPriority hooks that ToLua's generic
 * marshalling consults. Each getter is a Lua C function that pushes a single constant and reports
 * one result. Register has to run on a LuaState before Lua code reads LoadPriority members from
 * it.
 */
using System;
using LuaInterface;

public class SrpEngine_WebGL_WebGLLoadUtility_LoadPriorityWrap
{
	public static void Register(LuaState L)
	{
		// Everything registered between BeginEnum and EndEnum lands in the enum's Lua table, so
		// the RegVar and RegFunction calls must stay inside this pair.
		L.BeginEnum(typeof(SrpEngine.WebGL.WebGLLoadUtility.LoadPriority));
		// The setter argument is null, so Lua gets a getter only and these entries can only be
		// read.
		L.RegVar("Steal", get_Steal, null);
		L.RegVar("AttachEffect", get_AttachEffect, null);
		L.RegVar("SceneLow", get_SceneLow, null);
		L.RegVar("Low", get_Low, null);
		L.RegVar("SceneActorLow", get_SceneActorLow, null);
		L.RegVar("SceneActorNormal", get_SceneActorNormal, null);
		L.RegVar("Normal", get_Normal, null);
		L.RegVar("ActorAnimationClip", get_ActorAnimationClip, null);
		L.RegVar("SceneActorHigh", get_SceneActorHigh, null);
		L.RegVar("UISprite", get_UISprite, null);
		L.RegVar("UIRawImage", get_UIRawImage, null);
		L.RegVar("High", get_High, null);
		L.RegVar("RenderSync", get_RenderSync, null);
		L.RegVar("UIRenderSync", get_UIRenderSync, null);
		L.RegVar("Sync", get_Sync, null);
		L.RegVar("LogicSync", get_LogicSync, null);
		L.RegVar("WxSync", get_WxSync, null);
		// MaxPriorityCount is registered the same way as the real priorities, so Lua sees it as
		// just another readable value.
		L.RegVar("MaxPriorityCount", get_MaxPriorityCount, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These hooks are set after the table is closed; the type-check hook is filled by
		// CheckType and the push hook by Push.
		TypeTraits<SrpEngine.WebGL.WebGLLoadUtility.LoadPriority>.Check = CheckType;
		StackTraits<SrpEngine.WebGL.WebGLLoadUtility.LoadPriority>.Push = Push;
	}

	static void Push(IntPtr L, SrpEngine.WebGL.WebGLLoadUtility.LoadPriority arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		// Reports whether the Lua value at stack index pos can be taken as a LoadPriority,
		// delegating the test to ToLua's enum checker.
		return TypeChecker.CheckEnumType(typeof(SrpEngine.WebGL.WebGLLoadUtility.LoadPriority), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Steal(IntPtr L)
	{
		// The return value is the count of results left on the Lua stack; every getter here pushes
		// exactly one value and returns 1.
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadPriority.Steal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AttachEffect(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadPriority.AttachEffect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SceneLow(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadPriority.SceneLow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Low(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadPriority.Low);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SceneActorLow(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadPriority.SceneActorLow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SceneActorNormal(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadPriority.SceneActorNormal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Normal(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadPriority.Normal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ActorAnimationClip(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadPriority.ActorAnimationClip);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SceneActorHigh(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadPriority.SceneActorHigh);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UISprite(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadPriority.UISprite);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UIRawImage(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadPriority.UIRawImage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_High(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadPriority.High);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RenderSync(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadPriority.RenderSync);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UIRenderSync(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadPriority.UIRenderSync);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Sync(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadPriority.Sync);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LogicSync(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadPriority.LogicSync);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WxSync(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadPriority.WxSync);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxPriorityCount(IntPtr L)
	{
		ToLua.Push(L, SrpEngine.WebGL.WebGLLoadUtility.LoadPriority.MaxPriorityCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Reads argument 1 as a double and casts it straight to the enum with no check that it
		// names a member, so 2.7 truncates to 2 and an out-of-range integer becomes an unnamed
		// enum value.
		SrpEngine.WebGL.WebGLLoadUtility.LoadPriority arg0 = (SrpEngine.WebGL.WebGLLoadUtility.LoadPriority)LuaDLL.lua_tonumber(L, 1);
		// Pushing through ToLua.Push hands Lua the enum value itself rather than the raw number it
		// was built from.
		ToLua.Push(L, arg0);
		return 1;
	}
}
