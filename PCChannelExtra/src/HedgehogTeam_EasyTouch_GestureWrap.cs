/*
 * Exposes Gesture to Lua with BaseFinger as its base, so gestures inherit the finger field
 * getters.
 */
using LuaInterface;

public class HedgehogTeam_EasyTouch_GestureWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(HedgehogTeam.EasyTouch.Gesture), typeof(HedgehogTeam.EasyTouch.BaseFinger));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
