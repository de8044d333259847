/*
 * Registers Sequence for Lua as a subclass of Tween, with only its own __tostring.
 */
using LuaInterface;

public class DG_Tweening_SequenceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.Sequence), typeof(DG.Tweening.Tween));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
