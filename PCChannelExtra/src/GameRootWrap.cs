/*
 * Exposes GameRoot, a MonoBehaviour, to Lua through the ToLua binding layer. Register builds a Lua
 * class table that maps each Lua-visible name to a static callback in this class, and adds a
 * read-only Instance property and a string conversion. Each callback receives the raw Lua state
 * and reads its arguments from the Lua stack by position. It converts them to CLR types, forwards
 * them to the matching GameRoot static or instance member, pushes any result, and returns how many
 * values it left for Lua. Instance members expect the GameRoot object at stack index 1, which a
 * Lua colon call supplies, so their argument counts include it. CLR exceptions raised while
 * checking arguments or running the call are handed to toluaL_exception instead of escaping into
 * native Lua code.
 */
using LuaInterface;
using SrpEngine;

public class GameRootWrap
{
	/// <summary>
	/// Must run while the Lua state is being set up, before any script touches GameRoot. BeginClass
	/// and EndClass bracket the registrations, and each RegFunction between them adds one entry to
	/// the class table. Lua looks members up by the string given here, not by the C# method name,
	/// so renaming a GameRoot method changes nothing on the Lua side unless the string changes too.
	/// </summary>
	public static void Register(LuaState L)
	{
		// MonoBehaviour is registered as the base type, so the GameRoot class table is chained to
		// the base type's binding.
		L.BeginClass(typeof(GameRoot), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("IsUseAndroid64", IsUseAndroid64);
		L.RegFunction("GetPackageVersion", GetPackageVersion);
		L.RegFunction("Restart", Restart);
		L.RegFunction("PruneLuaBundles", PruneLuaBundles);
		L.RegFunction("SetBuglyUserID", SetBuglyUserID);
		L.RegFunction("GameRealExit", GameRealExit);
		L.RegFunction("Execute", Execute);
		// Lua names are matched character for character, so strings such as DestoryLoaderView,
		// RequieNeedUseFullPath and GetBuildVersoin must stay identical in scripts and here.
		L.RegFunction("DestoryLoaderView", DestoryLoaderView);
		L.RegFunction("StartPreloadLoginCg", StartPreloadLoginCg);
		L.RegFunction("StopPreloadLoginCg", StopPreloadLoginCg);
		L.RegFunction("PreDownloadLuaBundles", PreDownloadLuaBundles);
		L.RegFunction("RegisterGameBaseLzmaLoadSuccCallback", RegisterGameBaseLzmaLoadSuccCallback);
		L.RegFunction("SetSmallGameLzmaName", SetSmallGameLzmaName);
		L.RegFunction("DownloadLuaBundles", DownloadLuaBundles);
		L.RegFunction("PreDownloadGameLuaBundles", PreDownloadGameLuaBundles);
		L.RegFunction("DownloadGameLuaBundles", DownloadGameLuaBundles);
		L.RegFunction("PreDownloadGameScene", PreDownloadGameScene);
		L.RegFunction("RequieNeedUseFullPath", RequieNeedUseFullPath);
		L.RegFunction("OnWasmSplitFetchJs", OnWasmSplitFetchJs);
		L.RegFunction("WarmShader", WarmShader);
		L.RegFunction("GetBuildVersoin", GetBuildVersoin);
		L.RegFunction("GetAssetVersion", GetAssetVersion);
		L.RegFunction("GetUpdateUrl", GetUpdateUrl);
		L.RegFunction("GetQueryContent", GetQueryContent);
		L.RegFunction("OnEnterGameScene", OnEnterGameScene);
		L.RegFunction("OnStartRequireExtendedList", OnStartRequireExtendedList);
		L.RegFunction("OnExtendedListCreateSucc", OnExtendedListCreateSucc);
		L.RegFunction("AddLuaWarning", AddLuaWarning);
		L.RegFunction("IsReleasableCfg", IsReleasableCfg);
		L.RegFunction("SetIsCollectGraphicMem", SetIsCollectGraphicMem);
		L.RegFunction("GetFPSSampler", GetFPSSampler);
		L.RegFunction("GetDebugTrackback", GetDebugTrackback);
		L.RegFunction("Req360Pay", Req360Pay);
		L.RegFunction("Req4399Pay", Req4399Pay);
		L.RegFunction("Req4399Login", Req4399Login);
		L.RegFunction("SteamLogin", SteamLogin);
		L.RegFunction("OnLogin", OnLogin);
		// __tostring is the Lua metamethod used by tostring and print; it is routed to ToLua's
		// generic converter rather than a GameRoot member.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// The setter is null, so Lua can read Instance but has no way to assign it through this
		// binding.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua code call this static method under ahead-of-time compilation.
	/// The return value is the number of values pushed, here one boolean. The profile sample opens
	/// and closes around the argument check only, so the GameRoot call falls outside it. Every
	/// later callback follows this pattern except AddLuaWarning, Req360Pay and get_Instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsUseAndroid64(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsUseAndroid64");
			// Zero arguments means Lua must use a dot call such as GameRoot.IsUseAndroid64(). A
			// colon call would push the class table as an extra argument and fail this check.
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:IsUseAndroid64");
			bool o = GameRoot.IsUseAndroid64();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// Any exception from the checks or the call goes to toluaL_exception, which reports it
			// to Lua as an error. The callback returns whatever that call yields.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPackageVersion(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetPackageVersion");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetPackageVersion");
			int o = GameRoot.GetPackageVersion();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Restart(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Restart");
			// The single expected value is the GameRoot itself, placed at index 1 by a colon call
			// such as GameRoot.Instance:Restart().
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Restart");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			obj.Restart();
			// Returning 0 tells Lua the call produced no values. Every callback that forwards to a
			// void member does the same.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PruneLuaBundles(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PruneLuaBundles");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:PruneLuaBundles");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			obj.PruneLuaBundles();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBuglyUserID(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetBuglyUserID");
			// Two values: the instance at index 1 and the user ID string at index 2.
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetBuglyUserID");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			string userID;
			userID = ToLua.CheckString(L, 2);
			obj.SetBuglyUserID(userID);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GameRealExit(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GameRealExit");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GameRealExit");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			obj.GameRealExit();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Execute(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Execute");
			// Three values: the GameRoot, a ProcessStep and a PipelineContext. Both the Type-based
			// CheckObject and the generic CheckObject<PipelineContext> type-check their argument
			// before the cast.
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:Execute");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			ProcessStep step;
			step = (ProcessStep)ToLua.CheckObject(L, 2, typeof(ProcessStep));
			PipelineContext ctx;
			ctx = (PipelineContext)ToLua.CheckObject<PipelineContext>(L, 3);
			obj.Execute(step, ctx);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestoryLoaderView(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:DestoryLoaderView");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:DestoryLoaderView");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			obj.DestoryLoaderView();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartPreloadLoginCg(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StartPreloadLoginCg");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:StartPreloadLoginCg");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			obj.StartPreloadLoginCg();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopPreloadLoginCg(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StopPreloadLoginCg");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:StopPreloadLoginCg");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			obj.StopPreloadLoginCg();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreDownloadLuaBundles(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PreDownloadLuaBundles");
			// Three values: the instance, then two Lua functions. DownloadLuaBundles,
			// PreDownloadGameLuaBundles and DownloadGameLuaBundles below take exactly the same
			// shape.
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:PreDownloadLuaBundles");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			System.Action<float> _actionProgressCB;
			// CheckDelegate turns the Lua function at that position into a CLR delegate. GameRoot
			// can then call back into Lua with a float through the first delegate and a bool
			// through the second.
			_actionProgressCB = ToLua.CheckDelegate<System.Action<float>>(L, 2);
			System.Action<bool> _actionCB;
			_actionCB = ToLua.CheckDelegate<System.Action<bool>>(L, 3);
			obj.PreDownloadLuaBundles(_actionProgressCB, _actionCB);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RegisterGameBaseLzmaLoadSuccCallback(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:RegisterGameBaseLzmaLoadSuccCallback");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:RegisterGameBaseLzmaLoadSuccCallback");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			System.Action _cb;
			// Takes a Lua function with no parameters and wraps it as a plain Action.
			_cb = ToLua.CheckDelegate<System.Action>(L, 2);
			obj.RegisterGameBaseLzmaLoadSuccCallback(_cb);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSmallGameLzmaName(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetSmallGameLzmaName");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetSmallGameLzmaName");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			string gameLzmaName;
			// The name string at index 2 is forwarded unchanged to GameRoot.
			gameLzmaName = ToLua.CheckString(L, 2);
			obj.SetSmallGameLzmaName(gameLzmaName);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DownloadLuaBundles(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:DownloadLuaBundles");
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:DownloadLuaBundles");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			System.Action<float> _actionProgressCB;
			_actionProgressCB = ToLua.CheckDelegate<System.Action<float>>(L, 2);
			System.Action<bool> _actionCB;
			_actionCB = ToLua.CheckDelegate<System.Action<bool>>(L, 3);
			obj.DownloadLuaBundles(_actionProgressCB, _actionCB);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreDownloadGameLuaBundles(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PreDownloadGameLuaBundles");
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:PreDownloadGameLuaBundles");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			System.Action<float> _actionProgressCB;
			_actionProgressCB = ToLua.CheckDelegate<System.Action<float>>(L, 2);
			System.Action<bool> _actionCB;
			_actionCB = ToLua.CheckDelegate<System.Action<bool>>(L, 3);
			obj.PreDownloadGameLuaBundles(_actionProgressCB, _actionCB);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DownloadGameLuaBundles(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:DownloadGameLuaBundles");
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:DownloadGameLuaBundles");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			System.Action<float> _actionProgressCB;
			_actionProgressCB = ToLua.CheckDelegate<System.Action<float>>(L, 2);
			System.Action<bool> _actionCB;
			_actionCB = ToLua.CheckDelegate<System.Action<bool>>(L, 3);
			obj.DownloadGameLuaBundles(_actionProgressCB, _actionCB);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreDownloadGameScene(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PreDownloadGameScene");
			// Four values: the instance, then an integer followed by two strings, in that order.
			ToLua.CheckArgsCount(L, 4);
			ToLuaProfile.AddProfileEndSample("l2c:PreDownloadGameScene");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			int a1;
			// luaL_checknumber yields a double, and the int cast drops any fraction toward zero,
			// so 3.9 arrives as 3 and -3.9 as -3.
			a1 = (int)LuaDLL.luaL_checknumber(L, 2);
			string a2;
			a2 = ToLua.CheckString(L, 3);
			string a3;
			a3 = ToLua.CheckString(L, 4);
			obj.PreDownloadGameScene(a1, a2, a3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RequieNeedUseFullPath(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:RequieNeedUseFullPath");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:RequieNeedUseFullPath");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			// The boolean is pushed back, so the callback returns 1 instead of 0.
			bool o = obj.RequieNeedUseFullPath();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnWasmSplitFetchJs(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnWasmSplitFetchJs");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:OnWasmSplitFetchJs");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			string str;
			// The string at index 2 is passed straight through as the only argument of
			// OnWasmSplitFetchJs.
			str = ToLua.CheckString(L, 2);
			obj.OnWasmSplitFetchJs(str);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WarmShader(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:WarmShader");
			// Three values: the instance, a ShaderVariantCollection and a Material. The collection
			// is checked by Type and the material by the generic form.
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:WarmShader");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			UnityEngine.ShaderVariantCollection svc;
			svc = (UnityEngine.ShaderVariantCollection)ToLua.CheckObject(L, 2, typeof(UnityEngine.ShaderVariantCollection));
			UnityEngine.Material mat;
			mat = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 3);
			obj.WarmShader(svc, mat);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBuildVersoin(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetBuildVersoin");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetBuildVersoin");
			// Static getter with no arguments and one string result. GetAssetVersion, GetUpdateUrl
			// and GetQueryContent below share this zero-in, one-out shape.
			string o = GameRoot.GetBuildVersoin();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAssetVersion(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetAssetVersion");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetAssetVersion");
			string o = GameRoot.GetAssetVersion();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUpdateUrl(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetUpdateUrl");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetUpdateUrl");
			string o = GameRoot.GetUpdateUrl();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetQueryContent(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetQueryContent");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:GetQueryContent");
			string o = GameRoot.GetQueryContent();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnEnterGameScene(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnEnterGameScene");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:OnEnterGameScene");
			// Called on the type, not on an instance, so Lua uses a dot call with no arguments and
			// receives nothing back. OnStartRequireExtendedList and OnExtendedListCreateSucc
			// follow the same form.
			GameRoot.OnEnterGameScene();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnStartRequireExtendedList(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnStartRequireExtendedList");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:OnStartRequireExtendedList");
			GameRoot.OnStartRequireExtendedList();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnExtendedListCreateSucc(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnExtendedListCreateSucc");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:OnExtendedListCreateSucc");
			GameRoot.OnExtendedListCreateSucc();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddLuaWarning(System.IntPtr L)
	{
		try
		{
			// Chooses an overload by the raw stack count instead of CheckArgsCount, and records no
			// profile sample. The method is static, so there is no instance at index 1. With one
			// value the level defaults to "Low": GameRoot.AddLuaWarning(msg) becomes
			// AddLuaWarning(msg, "Low"). With two values the caller's level string is passed
			// through. Any other count, zero included, raises an error naming the method.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string messagex;
				messagex = ToLua.CheckString(L, 1);
				GameRoot.AddLuaWarning(messagex, "Low");
				return 0;
			}
			else if (count == 2)
			{
				string messagex;
				messagex = ToLua.CheckString(L, 1);
				string Levelx;
				Levelx = ToLua.CheckString(L, 2);
				GameRoot.AddLuaWarning(messagex, Levelx);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameRoot.AddLuaWarning");
			}
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsReleasableCfg(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsReleasableCfg");
			// Two values: the instance and the config number, which is truncated to int just as in
			// PreDownloadGameScene.
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:IsReleasableCfg");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			int cfg;
			cfg = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.IsReleasableCfg(cfg);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetIsCollectGraphicMem(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsCollectGraphicMem");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsCollectGraphicMem");
			// The method is static, so the single value at index 1 is the flag itself, read as a
			// Lua boolean, not an instance.
			GameRoot.SetIsCollectGraphicMem(LuaDLL.luaL_checkboolean(L, 1));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFPSSampler(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetFPSSampler");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetFPSSampler");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			// The FPSSampler returned by the instance is wrapped for Lua with PushSealed, which
			// yields one result.
			FPSSampler o = obj.GetFPSSampler();
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDebugTrackback(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetDebugTrackback");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetDebugTrackback");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			// The string from the instance is pushed as the single result.
			string o = obj.GetDebugTrackback();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Req360Pay(System.IntPtr L)
	{
		try
		{
			// Selects by stack count and records no profile sample. Six values (the instance plus
			// five) call Req360Pay with an empty string as the final argument. Seven values pass
			// the seventh through as attach. For example, inst:Req360Pay(1, 2, "c", "s", "e") has
			// count 6 and takes the first branch. Any other count raises an error naming the
			// method.
			int count = LuaDLL.lua_gettop(L);

			if (count == 6)
			{
				GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
				int modelId;
				// The two leading numbers are truncated toward zero by the int cast, so 12.8
				// arrives as 12.
				modelId = (int)LuaDLL.luaL_checknumber(L, 2);
				int extendType;
				extendType = (int)LuaDLL.luaL_checknumber(L, 3);
				string codeStr;
				codeStr = ToLua.CheckString(L, 4);
				string serverId;
				serverId = ToLua.CheckString(L, 5);
				string extra;
				extra = ToLua.CheckString(L, 6);
				obj.Req360Pay(modelId, extendType, codeStr, serverId, extra, "");
				return 0;
			}
			else if (count == 7)
			{
				// Same reads as the six-value branch, plus the string at index 7.
				GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
				int modelId;
				modelId = (int)LuaDLL.luaL_checknumber(L, 2);
				int extendType;
				extendType = (int)LuaDLL.luaL_checknumber(L, 3);
				string codeStr;
				codeStr = ToLua.CheckString(L, 4);
				string serverId;
				serverId = ToLua.CheckString(L, 5);
				string extra;
				extra = ToLua.CheckString(L, 6);
				string attach;
				attach = ToLua.CheckString(L, 7);
				obj.Req360Pay(modelId, extendType, codeStr, serverId, extra, attach);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameRoot.Req360Pay");
			}
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Req4399Pay(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Req4399Pay");
			// Five values: the instance, then Product_idx as a string, Team_idx as a number
			// truncated to int, and two more strings. Lua must pass them in exactly this order,
			// because each position is checked for its own type.
			ToLua.CheckArgsCount(L, 5);
			ToLuaProfile.AddProfileEndSample("l2c:Req4399Pay");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			string Product_idx;
			Product_idx = ToLua.CheckString(L, 2);
			int Team_idx;
			Team_idx = (int)LuaDLL.luaL_checknumber(L, 3);
			string OrderKeyx;
			OrderKeyx = ToLua.CheckString(L, 4);
			string productNamex;
			productNamex = ToLua.CheckString(L, 5);
			obj.Req4399Pay(Product_idx, Team_idx, OrderKeyx, productNamex);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Req4399Login(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Req4399Login");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:Req4399Login");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			System.Action<string> _cb;
			// The Lua function is wrapped as an Action taking one string, which GameRoot can
			// invoke later to hand a string back to the script.
			_cb = ToLua.CheckDelegate<System.Action<string>>(L, 2);
			obj.Req4399Login(_cb);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SteamLogin(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SteamLogin");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SteamLogin");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			System.Action<string> _cb;
			// Same shape as Req4399Login: the instance plus one Lua function wrapped as an Action
			// taking a string.
			_cb = ToLua.CheckDelegate<System.Action<string>>(L, 2);
			obj.SteamLogin(_cb);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnLogin(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OnLogin");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:OnLogin");
			GameRoot obj = (GameRoot)ToLua.CheckObject(L, 1, typeof(GameRoot));
			// Takes only the instance and returns nothing to Lua.
			obj.OnLogin();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(System.IntPtr L)
	{
		try
		{
			// Unlike most callbacks, the profile sample here spans both the property read and the
			// push. There is no argument count check: the getter reads the static
			// GameRoot.Instance and always returns exactly one value.
			ToLuaProfile.AddProfileBeginSample("l2c:get GameRoot.Instance");
			GameRoot _instance = GameRoot.Instance;
			ToLua.PushSealed(L, _instance);
			ToLuaProfile.AddProfileEndSample("l2c:get GameRoot.Instance");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
