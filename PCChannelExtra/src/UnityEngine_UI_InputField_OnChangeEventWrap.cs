/*
 * Registers InputField.OnChangeEvent with Lua as a subclass of UnityEvent<string>, adding only
 * __tostring.
 */
using LuaInterface;

public class UnityEngine_UI_InputField_OnChangeEventWrap
{
	public static void Register(LuaState L)
	{
		// Naming UnityEvent<string> as the base type is the only link this class gets to event
		// members.
		L.BeginClass(typeof(UnityEngine.UI.InputField.OnChangeEvent), typeof(UnityEngine.Events.UnityEvent<string>));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}
}
