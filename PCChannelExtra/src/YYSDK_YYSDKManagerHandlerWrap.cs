/// <summary>
/// Exposes YYSDK.YYSDKManagerHandler, a MonoBehaviour, to Lua. Scripts can use it to pass query
/// data and messages, read the SDK configuration as an object or a JSON string, copy text to the
/// clipboard and open a web view. Every bound function takes the handler as self at stack index 1,
/// usually read from the read-only Instance field. PostFunMessage and copyToClipboard choose a form
/// by counting stack values, which makes the trailing Action&lt;string&gt; optional; the other
/// functions require an exact count. Exceptions from the handler come back to Lua as Lua errors.
/// </summary>
public class YYSDK_YYSDKManagerHandlerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{

		// UnityEngine.MonoBehaviour is given as the base type here, so Lua treats the handler as
		// deriving from that class's binding rather than from System.Object.
		L.BeginClass(typeof(YYSDK.YYSDKManagerHandler), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetQueryData", SetQueryData);
		L.RegFunction("PostFunMessage", PostFunMessage);
		L.RegFunction("GetSdkConfig", GetSdkConfig);
		L.RegFunction("GetSdkConfigJsonStr", GetSdkConfigJsonStr);
		L.RegFunction("copyToClipboard", copyToClipboard);
		L.RegFunction("OpenWebView", OpenWebView);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetQueryData(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetQueryData");
			// There are two values: the handler at index 1 and the query string at index 2. Any
			// other count raises a Lua error before the handler is checked.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetQueryData");
			YYSDK.YYSDKManagerHandler obj = (YYSDK.YYSDKManagerHandler)LuaInterface.ToLua.CheckObject<YYSDK.YYSDKManagerHandler>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.SetQueryData(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PostFunMessage(System.IntPtr L)
	{
		try
		{
			// Three values call the two-string PostFunMessage, and four add an Action<string> from
			// index 4. For example, handler:PostFunMessage(s1, s2) has a count of 3, and adding a
			// callback makes it 4.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				YYSDK.YYSDKManagerHandler obj = (YYSDK.YYSDKManagerHandler)LuaInterface.ToLua.CheckObject<YYSDK.YYSDKManagerHandler>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				obj.PostFunMessage(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				YYSDK.YYSDKManagerHandler obj = (YYSDK.YYSDKManagerHandler)LuaInterface.ToLua.CheckObject<YYSDK.YYSDKManagerHandler>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				System.Action<string> arg2 = (System.Action<string>)LuaInterface.ToLua.CheckDelegate<System.Action<string>>(L, 4);
				obj.PostFunMessage(arg0, arg1, arg2);
				return 0;
			}

			// Counts other than 3 or 4 end in this Lua error, including a dot call that passes the
			// two strings without self (count 2).
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: YYSDK.YYSDKManagerHandler.PostFunMessage");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetSdkConfig(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetSdkConfig");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetSdkConfig");
			YYSDK.YYSDKManagerHandler obj = (YYSDK.YYSDKManagerHandler)LuaInterface.ToLua.CheckObject<YYSDK.YYSDKManagerHandler>(L, 1);
			Json.Analysis.JsonObject o = obj.GetSdkConfig();
			// Lua receives a userdata that refers to the C# JsonObject, not a Lua table built from
			// it.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetSdkConfigJsonStr(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetSdkConfigJsonStr");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetSdkConfigJsonStr");
			YYSDK.YYSDKManagerHandler obj = (YYSDK.YYSDKManagerHandler)LuaInterface.ToLua.CheckObject<YYSDK.YYSDKManagerHandler>(L, 1);
			string o = obj.GetSdkConfigJsonStr();
			// Gives Lua the configuration as a plain string, unlike GetSdkConfig, which hands over
			// the JsonObject itself.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int copyToClipboard(System.IntPtr L)
	{
		try
		{
			// Two values copy the text, and three also pass an Action<string> from index 3. Any
			// other count falls through to the error below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				YYSDK.YYSDKManagerHandler obj = (YYSDK.YYSDKManagerHandler)LuaInterface.ToLua.CheckObject<YYSDK.YYSDKManagerHandler>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.copyToClipboard(arg0);
				return 0;
			}
			else if (count == 3)
			{
				YYSDK.YYSDKManagerHandler obj = (YYSDK.YYSDKManagerHandler)LuaInterface.ToLua.CheckObject<YYSDK.YYSDKManagerHandler>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Action<string> arg1 = (System.Action<string>)LuaInterface.ToLua.CheckDelegate<System.Action<string>>(L, 3);
				obj.copyToClipboard(arg0, arg1);
				return 0;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: YYSDK.YYSDKManagerHandler.copyToClipboard");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OpenWebView(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:OpenWebView");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:OpenWebView");
			YYSDK.YYSDKManagerHandler obj = (YYSDK.YYSDKManagerHandler)LuaInterface.ToLua.CheckObject<YYSDK.YYSDKManagerHandler>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.OpenWebView(arg0);
			return 0;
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
			ToLuaProfile.AddProfileBeginSample("l2c:get YYSDK.YYSDKManagerHandler.Instance");
			// Unlike the WX wrappers, this getter uses ToLua.Push, whose overload is picked from
			// Instance's static type. It reads Instance on every access.
			LuaInterface.ToLua.Push(L, YYSDK.YYSDKManagerHandler.Instance);
			ToLuaProfile.AddProfileEndSample("l2c:get YYSDK.YYSDKManagerHandler.Instance");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
