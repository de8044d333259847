/*
 * Exposes Game.GameObjectAttach to Lua as a MonoBehaviour subclass. It adds one method,
 * SetIsSceneOptimize, which reads the Lua arguments and forwards them to the component.
 */
using System;
using LuaInterface;

public class Game_GameObjectAttachWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Game.GameObjectAttach), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("SetIsSceneOptimize", SetIsSceneOptimize);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsSceneOptimize(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsSceneOptimize");
			// Lua must pass self plus exactly two values. The third is read as a number and
			// truncated toward zero by the int cast, so 2.9 arrives as 2.
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsSceneOptimize");
			Game.GameObjectAttach obj = (Game.GameObjectAttach)ToLua.CheckObject<Game.GameObjectAttach>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetIsSceneOptimize(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
