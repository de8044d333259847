/*
 * Registers InputField.SubmitEvent with Lua as a subclass of UnityEvent<string>, adding only
 * __tostring.
 */
using LuaInterface;

public class UnityEngine_UI_InputField_SubmitEventWrap
{
	public static void Register(LuaState L)
	{
		// The getters and setters for onEndEdit pass objects of this type, so it is registered on
		// its own.
		L.BeginClass(typeof(UnityEngine.UI.InputField.SubmitEvent), typeof(UnityEngine.Events.UnityEvent<string>));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}
}
