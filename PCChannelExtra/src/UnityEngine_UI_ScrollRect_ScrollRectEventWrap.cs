/*
 * Registers ScrollRect.ScrollRectEvent for Lua as a UnityEvent<Vector2> subclass, with __tostring
 * its only registered member.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_ScrollRect_ScrollRectEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.ScrollRect.ScrollRectEvent), typeof(UnityEngine.Events.UnityEvent<UnityEngine.Vector2>));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
