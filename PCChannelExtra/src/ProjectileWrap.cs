/*
 * Exposes Projectile.Play to Lua on a MonoBehaviour-derived class table. Play is called on an
 * instance, so the projectile itself fills slot 1 and its five arguments fill slots 2 to 6.
 */
using System;
using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;

public class ProjectileWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Projectile), typeof(MonoBehaviour));
		L.RegFunction("Play", Play);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Play");
			// Six slots are required, self plus five arguments; any other count is rejected before
			// Play is reached.
			ToLua.CheckArgsCount(L, 6);
			ToLuaProfile.AddProfileEndSample("l2c:Play");
			Projectile obj = (Projectile)ToLua.CheckObject<Projectile>(L, 1);
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			Transform arg1 = (Transform)ToLua.CheckObject<Transform>(L, 3);
			// The Lua number is truncated to an int, so 5.9 becomes 5.
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			// Slots 5 and 6 must each convert to an Action, for example from a Lua function.
			Action arg3 = (Action)ToLua.CheckDelegate<Action>(L, 5);
			Action arg4 = (Action)ToLua.CheckDelegate<Action>(L, 6);
			obj.Play(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
