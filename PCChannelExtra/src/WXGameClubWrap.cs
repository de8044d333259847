/// <summary>
/// Binds the static WXGameClub API to Lua through ToLua. Register fills a WXGameClub class table
/// with static callbacks. Each callback checks the Lua argument count, reads its arguments from the
/// stack, calls the matching WXGameClub method, pushes any result and returns how many values it
/// pushed. Because the methods are static, no self value is read, so stack index 1 holds the first
/// real argument. A C# exception thrown during a call is turned into a Lua error instead of
/// unwinding through native frames.
/// </summary>
public class WXGameClubWrap
{
	public static void Register(LuaInterface.LuaState L)
	{

		// BeginClass and EndClass must bracket the registrations; every RegFunction between them
		// lands in the WXGameClub table, with System.Object as its base.
		L.BeginClass(typeof(WXGameClub), typeof(System.Object), null);
		L.RegFunction("CreateGameClubBtn", CreateGameClubBtn);
		L.RegFunction("DestroyGameClubeBtn", DestroyGameClubeBtn);
		L.RegFunction("DestroyAllGameClubBtn", DestroyAllGameClubBtn);
		L.RegFunction("SetGameClubeBtnStyleAttr", SetGameClubeBtnStyleAttr);
		L.RegFunction("GetWeiXinGameClubDataAsync", GetWeiXinGameClubDataAsync);
		L.RegFunction("OpenGameClubDataAuthorize", OpenGameClubDataAuthorize);
		// Routes tostring() on a WXGameClub value to its ToString through ToLua's shared handler.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets AOT builds hand this static method to Lua as a native function pointer;
	/// the int it returns is the number of values left on the stack for Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CreateGameClubBtn(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:CreateGameClubBtn");
			// Exactly seven arguments are required; a call with six or eight raises a Lua error
			// before any value is read.
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			ToLuaProfile.AddProfileEndSample("l2c:CreateGameClubBtn");
			// luaL_checknumber yields a double and the cast truncates toward zero, so a Lua value
			// of 10.7 arrives as 10 and -2.5 arrives as -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			bool arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			string arg5 = LuaInterface.ToLua.CheckString(L, 6);
			string arg6 = LuaInterface.ToLua.CheckString(L, 7);
			int o = WXGameClub.CreateGameClubBtn(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			// The integer from WXGameClub.CreateGameClubBtn becomes Lua's single result, which
			// matches the return of 1.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// Reports the C# exception to Lua as an error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DestroyGameClubeBtn(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:DestroyGameClubeBtn");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:DestroyGameClubeBtn");
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			WXGameClub.DestroyGameClubeBtn(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DestroyAllGameClubBtn(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:DestroyAllGameClubBtn");
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:DestroyAllGameClubBtn");
			WXGameClub.DestroyAllGameClubBtn();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetGameClubeBtnStyleAttr(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetGameClubeBtnStyleAttr");
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			ToLuaProfile.AddProfileEndSample("l2c:SetGameClubeBtnStyleAttr");
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			int arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			WXGameClub.SetGameClubeBtnStyleAttr(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetWeiXinGameClubDataAsync(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetWeiXinGameClubDataAsync");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetWeiXinGameClubDataAsync");
			// CheckDelegate wraps the Lua value at index 1 as an Action<bool, string, string>;
			// this function itself pushes nothing, so Lua gets no direct result from the call.
			System.Action<bool, string, string> arg0 = (System.Action<bool, string, string>)LuaInterface.ToLua.CheckDelegate<System.Action<bool, string, string>>(L, 1);
			WXGameClub.GetWeiXinGameClubDataAsync(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OpenGameClubDataAuthorize(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OpenGameClubDataAuthorize");
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:OpenGameClubDataAuthorize");
			WXGameClub.OpenGameClubDataAuthorize();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
