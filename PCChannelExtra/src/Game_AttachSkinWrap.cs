/*
 * Exposes Game.AttachSkin to Lua as a MonoBehaviour subclass with only string conversion added.
 */
using System;
using LuaInterface;

public class Game_AttachSkinWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Game.AttachSkin), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
