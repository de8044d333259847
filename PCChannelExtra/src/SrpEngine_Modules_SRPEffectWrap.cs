/// <summary>
/// Exposes four methods of an SRPEffect component to Lua through the ToLua binding layer, with
/// MonoBehaviour as the Lua base class. Register maps each Lua name to a static callback. Each
/// callback checks the exact argument count and reads the component from slot 1, which is the
/// receiver of a colon call. It then converts any further argument, calls the instance method and
/// returns the number of values it pushed.
/// </summary>
public class SrpEngine_Modules_SRPEffectWrap
{
	/// <summary>
	/// BeginClass and EndClass bracket the RegFunction calls, so each name is placed on this type's
	/// Lua table. __tostring reuses the shared ToLua formatter.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(global::SrpEngine.Modules.SRPEffect), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("DisableOptimizeInUI", new LuaInterface.LuaCSFunction(DisableOptimizeInUI));
		L.RegFunction("ResumeOptimizeInUI", new LuaInterface.LuaCSFunction(ResumeOptimizeInUI));
		L.RegFunction("SetOverrideCalcRenderingFlag", new LuaInterface.LuaCSFunction(SetOverrideCalcRenderingFlag));
		L.RegFunction("SetOverrideQualityLevel", new LuaInterface.LuaCSFunction(SetOverrideQualityLevel));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets ahead-of-time builds pass this static method to native Lua as a callback.
	/// The int result is the count of values left on the Lua stack for the caller.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DisableOptimizeInUI(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:DisableOptimizeInUI");

			// Exactly one argument is expected: the component itself, supplied when Lua calls
			// effect:DisableOptimizeInUI().
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:DisableOptimizeInUI");

			// Raises a Lua error if slot 1 is not an SRPEffect, so the method is never called on a
			// wrong object.
			SrpEngine.Modules.SRPEffect obj = (SrpEngine.Modules.SRPEffect)LuaInterface.ToLua.CheckObject<SrpEngine.Modules.SRPEffect>(L, 1);
			obj.DisableOptimizeInUI();
			return 0;
		}
		catch (System.Exception e)
		{
			// Any managed exception, including one from the checks above, is turned into a Lua
			// error here.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ResumeOptimizeInUI(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ResumeOptimizeInUI");

			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:ResumeOptimizeInUI");

			SrpEngine.Modules.SRPEffect obj = (SrpEngine.Modules.SRPEffect)LuaInterface.ToLua.CheckObject<SrpEngine.Modules.SRPEffect>(L, 1);
			obj.ResumeOptimizeInUI();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetOverrideCalcRenderingFlag(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetOverrideCalcRenderingFlag");

			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetOverrideCalcRenderingFlag");

			SrpEngine.Modules.SRPEffect obj = (SrpEngine.Modules.SRPEffect)LuaInterface.ToLua.CheckObject<SrpEngine.Modules.SRPEffect>(L, 1);
			// Lua numbers arrive as doubles and the cast truncates toward zero, so passing 2.7
			// sets the value 2.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetOverrideCalcRenderingFlag(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetOverrideQualityLevel(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetOverrideQualityLevel");

			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetOverrideQualityLevel");

			SrpEngine.Modules.SRPEffect obj = (SrpEngine.Modules.SRPEffect)LuaInterface.ToLua.CheckObject<SrpEngine.Modules.SRPEffect>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetOverrideQualityLevel(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
