using System;
using LuaInterface;

public class EditorResourceMgrWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EditorResourceMgr), typeof(System.Object));
		L.RegFunction("New", _CreateEditorResourceMgr);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateEditorResourceMgr(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:New");
			ToLua.CheckArgsCount(L, 0);
			ToLuaProfile.AddProfileEndSample("l2c:New");
			EditorResourceMgr o = new EditorResourceMgr();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
