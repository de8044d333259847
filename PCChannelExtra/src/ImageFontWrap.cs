/*
 * Exposes ImageFont to Lua as a plain object with string conversion only.
 */
using System;
using LuaInterface;

public class ImageFontWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ImageFont), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
