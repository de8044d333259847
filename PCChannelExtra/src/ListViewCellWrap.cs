/*
 * Registers ListViewCell with the Lua state as a subclass of EnhancedScrollerCellView, exposing
 * only string conversion.
 */
using LuaInterface;

public class ListViewCellWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ListViewCell), typeof(EnhancedUI.EnhancedScroller.EnhancedScrollerCellView), null);
		L.RegFunction("__tostring", new LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
