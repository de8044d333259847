/*
 * Registers Nirvana.CircleImage for Lua under the Image binding, adding only string conversion.
 */
using System;
using LuaInterface;

public class Nirvana_CircleImageWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Nirvana.CircleImage), typeof(UnityEngine.UI.Image));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
