/// <summary>
/// Lets Lua drive a WXRewardedVideo object, obtained through the read-only Instance field, to
/// create, load, check and show ads by calling the bound methods with that object as self. LoadAd
/// and ShowAd each take an optional callback. Because Lua has no overloads, the wrapper chooses
/// between forms by counting stack values. The other functions require a fixed count. Results reach
/// Lua either as the boolean pushed by AdLoadSucc or through the delegates passed in.
/// </summary>
public class WXRewardedVideoWrap
{
	public static void Register(LuaInterface.LuaState L)
	{

		L.BeginClass(typeof(WXRewardedVideo), typeof(System.Object), null);
		L.RegFunction("AdLoadSucc", AdLoadSucc);
		L.RegFunction("LoadAd", LoadAd);
		L.RegFunction("CreateAd", CreateAd);
		L.RegFunction("ShowAd", ShowAd);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AdLoadSucc(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AdLoadSucc");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:AdLoadSucc");
			WXRewardedVideo obj = (WXRewardedVideo)LuaInterface.ToLua.CheckObject<WXRewardedVideo>(L, 1);
			bool o = obj.AdLoadSucc();
			// AdLoadSucc's boolean becomes Lua's single result, hence the return of 1.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LoadAd(System.IntPtr L)
	{
		try
		{
			// The count includes self, so obj:LoadAd() gives 1 and obj:LoadAd(cb) gives 2. The
			// form is chosen only by this count, so a non-function second value fails in
			// CheckDelegate rather than falling back to the one-value form.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				WXRewardedVideo obj = (WXRewardedVideo)LuaInterface.ToLua.CheckObject<WXRewardedVideo>(L, 1);
				obj.LoadAd();
				return 0;
			}
			else if (count == 2)
			{
				WXRewardedVideo obj = (WXRewardedVideo)LuaInterface.ToLua.CheckObject<WXRewardedVideo>(L, 1);
				System.Action<bool> arg0 = (System.Action<bool>)LuaInterface.ToLua.CheckDelegate<System.Action<bool>>(L, 2);
				obj.LoadAd(arg0);
				return 0;
			}

			// Any other count, such as obj:LoadAd(cb, extra) with 3 values, ends here as a Lua
			// error naming the method.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WXRewardedVideo.LoadAd");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CreateAd(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:CreateAd");
			// Four values are required: self, a string, a callback taking (bool, int, string) and
			// a callback taking bool, converted in that stack order.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			ToLuaProfile.AddProfileEndSample("l2c:CreateAd");
			WXRewardedVideo obj = (WXRewardedVideo)LuaInterface.ToLua.CheckObject<WXRewardedVideo>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Action<bool, int, string> arg1 = (System.Action<bool, int, string>)LuaInterface.ToLua.CheckDelegate<System.Action<bool, int, string>>(L, 3);
			System.Action<bool> arg2 = (System.Action<bool>)LuaInterface.ToLua.CheckDelegate<System.Action<bool>>(L, 4);
			obj.CreateAd(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowAd(System.IntPtr L)
	{
		try
		{
			// Uses the same count-based dispatch as LoadAd: 1 value calls ShowAd() and 2 values
			// also pass a bool callback.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				WXRewardedVideo obj = (WXRewardedVideo)LuaInterface.ToLua.CheckObject<WXRewardedVideo>(L, 1);
				obj.ShowAd();
				return 0;
			}
			else if (count == 2)
			{
				WXRewardedVideo obj = (WXRewardedVideo)LuaInterface.ToLua.CheckObject<WXRewardedVideo>(L, 1);
				System.Action<bool> arg0 = (System.Action<bool>)LuaInterface.ToLua.CheckDelegate<System.Action<bool>>(L, 2);
				obj.ShowAd(arg0);
				return 0;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WXRewardedVideo.ShowAd");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Instance(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get WXRewardedVideo.Instance");
			// Reads WXRewardedVideo.Instance on every access, so Lua gets the object the property
			// returns at that moment.
			LuaInterface.ToLua.PushObject(L, WXRewardedVideo.Instance);
			ToLuaProfile.AddProfileEndSample("l2c:get WXRewardedVideo.Instance");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
