/*
 * Gives Lua read and write access to the Widget GameObject of a UINameTable.BindPair, which is
 * registered with no base class. Both accessors read the pair from argument 1. The setter also
 * copies its change back into the Lua value.
 */
using System;
using LuaInterface;

public class Nirvana_UINameTable_BindPairWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Nirvana.UINameTable.BindPair), null, null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Widget", get_Widget, set_Widget);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Widget(IntPtr L)
	{
		object o = null;
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:get Nirvana.UINameTable.BindPair.Widget");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			Nirvana.UINameTable.BindPair obj = (Nirvana.UINameTable.BindPair)o;
			// The Widget is pushed as the single result, and on failure the catch reports indexing
			// Widget on nil.
			UnityEngine.GameObject ret = obj.Widget;
			ToLua.PushSealed(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get Nirvana.UINameTable.BindPair.Widget");
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Widget on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Widget(IntPtr L)
	{
		object o = null;
		try {
			ToLuaProfile.AddProfileBeginSample("l2c:set Nirvana.UINameTable.BindPair Widget");
			o = ToLua.ToObject(L, 1);
			ToLua.IsNull(o);
			Nirvana.UINameTable.BindPair obj = (Nirvana.UINameTable.BindPair)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.Widget = arg0;
			// GetBindPair pushes the pair with PushValue, so the cast here yields a copy. SetBack
			// writes the changed copy into slot 1; without it the Lua value would keep its old
			// Widget.
			ToLua.SetBack(L, 1, obj);
			ToLuaProfile.AddProfileEndSample("l2c:set Nirvana.UINameTable.BindPair Widget");
			// Setters push nothing, so zero results are returned.
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Widget on a nil value");
		}
	}

}
