/*
 * Exposes AnimationClip to Lua as a Motion subclass, with only string conversion registered.
 */
using System;
using LuaInterface;

public class UnityEngine_AnimationClipWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AnimationClip), typeof(UnityEngine.Motion));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
