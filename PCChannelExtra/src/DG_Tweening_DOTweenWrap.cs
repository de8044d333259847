/*
 * Exposes DOTween's float To to Lua. Register opens the DOTween class table under System.Object,
 * adds To and a __tostring, and closes it. To reads a getter, a setter, an end value and a
 * duration from the Lua stack, starts the tween and pushes it back, and turns any exception into a
 * Lua error.
 */
using System;
using LuaInterface;

public class DG_Tweening_DOTweenWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.DOTween), typeof(System.Object));
		L.RegFunction("To", To);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int To(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:DG.Tweening.DOTween.To");
			// Rejects any call that does not pass exactly four arguments.
			ToLua.CheckArgsCount(L, 4);
			DG.Tweening.Core.DOGetter<float> arg0 = (DG.Tweening.Core.DOGetter<float>)ToLua.CheckDelegate<DG.Tweening.Core.DOGetter<float>>(L, 1);
			DG.Tweening.Core.DOSetter<float> arg1 = (DG.Tweening.Core.DOSetter<float>)ToLua.CheckDelegate<DG.Tweening.Core.DOSetter<float>>(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
			ToLua.PushObject(L, o);
			ToLuaProfile.AddProfileEndSample("l2c:DG.Tweening.DOTween.To");
			// The return value counts the results left on the Lua stack, here only the new tween.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
