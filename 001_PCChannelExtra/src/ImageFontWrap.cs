using System;
using LuaInterface;

public class ImageFontWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ImageFont), typeof(System.Object));
		L.RegFunction("New", _CreateImageFont);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateImageFont(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:New");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:New");
			ImageFont o = new ImageFont();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
