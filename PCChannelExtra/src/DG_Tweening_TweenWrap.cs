/*
 * Gives Lua a Kill method on Tween. It checks for exactly one argument, the tween itself, kills it
 * and returns no results. Exceptions become Lua errors.
 */
using System;
using LuaInterface;

public class DG_Tweening_TweenWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.Tween), typeof(System.Object));
		L.RegFunction("Kill", Kill);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Kill(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:DG.Tweening.Tween.Kill");
			ToLua.CheckArgsCount(L, 1);
			DG.Tweening.Tween obj = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			obj.Kill();
			ToLuaProfile.AddProfileEndSample("l2c:DG.Tweening.Tween.Kill");
			// Zero results, so Lua's call returns nothing.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
