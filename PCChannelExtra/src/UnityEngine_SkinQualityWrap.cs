/*
 * Exposes UnityEngine.SkinQuality to Lua as a read-only table of Auto, Bone1, Bone2 and Bone4 plus
 * IntToEnum. It then sets CheckType and Push as the TypeTraits and StackTraits hooks for
 * SkinQuality.
 */
using System;
using LuaInterface;

public class UnityEngine_SkinQualityWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.SkinQuality));
		L.RegVar("Auto", get_Auto, null);
		L.RegVar("Bone1", get_Bone1, null);
		L.RegVar("Bone2", get_Bone2, null);
		L.RegVar("Bone4", get_Bone4, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<UnityEngine.SkinQuality>.Check = CheckType;
		StackTraits<UnityEngine.SkinQuality>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.SkinQuality arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.SkinQuality), L, pos);
	}

	/// <summary>
	/// Each getter ignores its arguments, pushes one constant and returns 1 as the Lua result
	/// count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Auto(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.SkinQuality.Auto);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Bone1(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.SkinQuality.Bone1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Bone2(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.SkinQuality.Bone2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Bone4(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.SkinQuality.Bone4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Argument 1 becomes 0 if it is not a number, and 2.6 truncates to 2. The enum cast
		// accepts any int.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.SkinQuality o = (UnityEngine.SkinQuality)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
