/// <summary>
/// Registers a Lua library whose ReadAllText takes one path string, calls the engine's reader and
/// returns the text as one Lua string.
/// </summary>
public class SrpEngine_StreamingAssetsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginStaticLibs builds a plain table rather than a class, so Lua calls
		// StreamingAssets.ReadAllText(path) with a dot.
		L.BeginStaticLibs("StreamingAssets");
		L.RegFunction("ReadAllText", new LuaInterface.LuaCSFunction(ReadAllText));
		L.EndStaticLibs();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ReadAllText(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ReadAllText");

			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:ReadAllText");
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);

			System.String o = SrpEngine.StreamingAssets.ReadAllText(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
