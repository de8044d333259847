/*
 * Exposes the static SceneLoads.LoadScene to Lua. Because the method is static, its four arguments
 * start at slot 1 with no receiver. The Lua callback is wrapped as Action<bool> before the call,
 * and nothing is returned to Lua.
 */
using System;
using LuaInterface;

public class SrpEngine_WebGL_SceneLoadsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SrpEngine.WebGL.SceneLoads), typeof(System.Object));
		L.RegFunction("LoadScene", new LuaCSFunction(LoadScene));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadScene(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:LoadScene");
			ToLua.CheckArgsCount(L, 4);
			ToLuaProfile.AddProfileEndSample("l2c:LoadScene");
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			// LoadSceneMode arrives as a boxed enum at slot 3 and is type-checked before the
			// unboxing cast.
			UnityEngine.SceneManagement.LoadSceneMode arg2 = (UnityEngine.SceneManagement.LoadSceneMode)ToLua.CheckObject(L, 3,typeof(UnityEngine.SceneManagement.LoadSceneMode));
			// The Lua function is converted to Action<bool> so the C# side can report a boolean
			// result through it.
			Action<System.Boolean> arg3 = (Action<System.Boolean>)ToLua.CheckDelegate<System.Action<System.Boolean>>(L, 4);
			SrpEngine.WebGL.SceneLoads.LoadScene(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
