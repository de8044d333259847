/*
 * Gives Lua an OnComplete method on Tweener, registered under Tween. It takes the tweener and a
 * Lua function converted to a TweenCallback, sets it through DOTween's OnComplete extension and
 * pushes the returned tweener, so calls can chain.
 */
using System;
using LuaInterface;

public class DG_Tweening_TweenerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.Tweener), typeof(DG.Tweening.Tween));
		L.RegFunction("OnComplete", OnComplete);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnComplete(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:DG.Tweening.Tweener.OnComplete");
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tweener obj = (DG.Tweening.Tweener)ToLua.CheckObject<DG.Tweening.Tweener>(L, 1);
			DG.Tweening.TweenCallback arg0 = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			// The extension method is called statically and returns the tweener it was given.
			DG.Tweening.Tweener o = DG.Tweening.TweenSettingsExtensions.OnComplete(obj, arg0);
			ToLua.PushObject(L, o);
			ToLuaProfile.AddProfileEndSample("l2c:DG.Tweening.Tweener.OnComplete");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
