/*
 * Exposes FollowTarget's Follow method to Lua, passing a Transform and a completion callback to
 * the component.
 */
using System;
using LuaInterface;
using UnityEngine;

public class FollowTargetWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FollowTarget), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Follow", Follow);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Follow(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Follow");
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:Follow");
			FollowTarget obj = (FollowTarget)ToLua.CheckObject(L, 1, typeof(FollowTarget));
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			// The count of 3 includes self. The Lua function in slot 3 is wrapped as a
			// System.Action before Follow is called.
			System.Action arg1 = (System.Action)(ToLua.CheckDelegate<System.Action>(L, 3));
			obj.Follow(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
