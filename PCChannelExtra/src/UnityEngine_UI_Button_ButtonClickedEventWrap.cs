/*
 * Registers Button.ButtonClickedEvent for Lua with UnityEvent as its base and only a tostring
 * metamethod.
 */
using LuaInterface;
using UnityEngine.Events;
using UnityEngine.UI;

public class UnityEngine_UI_Button_ButtonClickedEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Button.ButtonClickedEvent), typeof(UnityEvent));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}
}
