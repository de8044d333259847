/*
 * Binds ActorRender's public methods into Lua so scripts can drive an actor's renderers, LOD
 * levels, materials, effects and animator. Register runs once on a LuaState and must list every
 * callback between BeginClass and EndClass. Each callback reads the ActorRender as self from stack
 * index 1 and arguments from index 2 upward, calls the ActorRender method of the same name, and
 * returns how many values it pushed back, 0 or 1. Most callbacks demand an exact argument count,
 * but SetIsDisableAllAttachEffects and ChangeRenderMaterial count the stack themselves to choose
 * an overload. Every C# exception is caught and turned into a Lua error instead of crossing the
 * native boundary.
 */
using System;
using LuaInterface;

public class ActorRenderWrap
{
	public static void Register(LuaState L)
	{
		// The second argument names MonoBehaviour as the Lua-side base, so members not registered
		// below are looked up through that base class's registration.
		L.BeginClass(typeof(ActorRender), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Clear", Clear);
		L.RegFunction("GetRenderers", GetRenderers);
		L.RegFunction("GetMeshRenderers", GetMeshRenderers);
		L.RegFunction("GetSkinnedMeshRenderers", GetSkinnedMeshRenderers);
		L.RegFunction("AddOcclusion", AddOcclusion);
		L.RegFunction("RemoveOcclusion", RemoveOcclusion);
		L.RegFunction("SetIsUseLODCulling", SetIsUseLODCulling);
		L.RegFunction("SetUseMeshLODLevel", SetUseMeshLODLevel);
		L.RegFunction("SetUseMaterialLODLevel", SetUseMaterialLODLevel);
		L.RegFunction("SetMaterialQuality", SetMaterialQuality);
		L.RegFunction("SetPostEffect", SetPostEffect);
		L.RegFunction("SetIsGray", SetIsGray);
		L.RegFunction("SetIsMultiColor", SetIsMultiColor);
		L.RegFunction("SetIsCastShadow", SetIsCastShadow);
		L.RegFunction("SetSkinQuality", SetSkinQuality);
		L.RegFunction("SetAnimatorIsInUI", SetAnimatorIsInUI);
		L.RegFunction("SetAnimatorIsAlwaysAnimate", SetAnimatorIsAlwaysAnimate);
		L.RegFunction("SetIsDisableAllAttachEffects", SetIsDisableAllAttachEffects);
		L.RegFunction("UpdateAttachVisibility", UpdateAttachVisibility);
		L.RegFunction("SetMainTexture", SetMainTexture);
		L.RegFunction("ResetMainTexture", ResetMainTexture);
		L.RegFunction("StopAllRenderEffects", StopAllRenderEffects);
		L.RegFunction("PlayDissolveEffect", PlayDissolveEffect);
		L.RegFunction("PlayFadeEffect", PlayFadeEffect);
		L.RegFunction("PlayBlinkEffect", PlayBlinkEffect);
		L.RegFunction("ChangeRenderMaterial", ChangeRenderMaterial);
		L.RegFunction("SetIsMainRole", SetIsMainRole);
		L.RegFunction("PreActiveAnimationClip", PreActiveAnimationClip);
		L.RegFunction("FindNode", FindNode);
		// Mapping __tostring to op_ToString makes Lua's tostring() on an ActorRender return the C#
		// ToString() text.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Lua calls this as actor:Clear(), so the single required argument is the ActorRender itself;
	/// returning 0 tells Lua that no results were pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Clear");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Clear");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			obj.Clear();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the Renderer array returned by ActorRender.GetRenderers with ToLua.Push and returns
	/// 1, the number of Lua results.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetRenderers(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetRenderers");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetRenderers");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			UnityEngine.Renderer[] o = obj.GetRenderers();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as GetRenderers, but the pushed array holds the MeshRenderer components that
	/// ActorRender returns.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetMeshRenderers(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetMeshRenderers");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetMeshRenderers");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			UnityEngine.MeshRenderer[] o = obj.GetMeshRenderers();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as GetRenderers, but the pushed array holds SkinnedMeshRenderer components.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetSkinnedMeshRenderers(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetSkinnedMeshRenderers");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetSkinnedMeshRenderers");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			UnityEngine.SkinnedMeshRenderer[] o = obj.GetSkinnedMeshRenderers();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes self plus one Material at index 2; CheckObject&lt;Material&gt; raises a Lua type error
	/// if that slot holds a value of another type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AddOcclusion(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AddOcclusion");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:AddOcclusion");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			UnityEngine.Material item = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 2);
			obj.AddOcclusion(item);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike AddOcclusion, it takes no material, so self is the only counted argument.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int RemoveOcclusion(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:RemoveOcclusion");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:RemoveOcclusion");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			obj.RemoveOcclusion();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Expects self, a boolean and a number. The number arrives as a Lua double and the (int) cast
	/// truncates toward zero, so 2.7 becomes 2 and -0.5 becomes 0.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetIsUseLODCulling(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsUseLODCulling");
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsUseLODCulling");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetIsUseLODCulling(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The level is a Lua number truncated to int by the cast before ActorRender sees it, e.g. 1.9
	/// is passed as 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetUseMeshLODLevel(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetUseMeshLODLevel");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetUseMeshLODLevel");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetUseMeshLODLevel(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same argument handling as SetUseMeshLODLevel: self plus one number truncated to int.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetUseMaterialLODLevel(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetUseMaterialLODLevel");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetUseMaterialLODLevel");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetUseMaterialLODLevel(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One integer quality value after self; a fractional Lua number loses its fraction in the
	/// cast.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetMaterialQuality(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetMaterialQuality");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetMaterialQuality");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetMaterialQuality(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Needs four stack slots: self, an on/off flag, an int, and a Vector4 at index 4. The Vector4
	/// is read with ToVector4, the only argument here not fetched through a Check call.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetPostEffect(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetPostEffect");
			ToLua.CheckArgsCount(L, 4);
			ToLuaProfile.AddProfileEndSample("l2c:SetPostEffect");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector4 arg2 = ToLua.ToVector4(L, 4);
			obj.SetPostEffect(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards one boolean flag; CheckArgsCount rejects a call that leaves the flag out.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetIsGray(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsGray");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsGray");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetIsGray(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a flag plus a Color read from index 3 by ToLua.ToColor; all three slots must be
	/// present.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetIsMultiColor(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsMultiColor");
			ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsMultiColor");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			UnityEngine.Color arg1 = ToLua.ToColor(L, 3);
			obj.SetIsMultiColor(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards one boolean flag after self.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetIsCastShadow(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsCastShadow");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsCastShadow");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetIsCastShadow(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The enum comes through the non-generic CheckObject, which returns an object that is then
	/// unboxed to SkinQuality.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetSkinQuality(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetSkinQuality");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetSkinQuality");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			UnityEngine.SkinQuality arg0 = (UnityEngine.SkinQuality)ToLua.CheckObject(L, 2, typeof(UnityEngine.SkinQuality));
			obj.SetSkinQuality(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards one boolean flag to the actor's animator setting.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetAnimatorIsInUI(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetAnimatorIsInUI");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetAnimatorIsInUI");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetAnimatorIsInUI(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards one boolean flag; the count check requires exactly self and the flag.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetAnimatorIsAlwaysAnimate(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetAnimatorIsAlwaysAnimate");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetAnimatorIsAlwaysAnimate");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetAnimatorIsAlwaysAnimate(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Counts the stack itself instead of calling CheckArgsCount, which lets the int argument be
	/// optional; this path records no profiler sample.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetIsDisableAllAttachEffects(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// With only self and the flag, the int defaults to -1, so
			// actor:SetIsDisableAllAttachEffects(true) calls SetIsDisableAllAttachEffects(true,
			// -1).
			if (count == 2)
			{
				ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.SetIsDisableAllAttachEffects(arg0, -1);
				return 0;
			}
			else if (count == 3)
			{
				// With three slots, the caller's number is passed through after truncation to int.
				ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				obj.SetIsDisableAllAttachEffects(arg0, arg1);
				return 0;
			}
			else
			{
				// Any other count, such as 1 or 4, raises a Lua error that names this method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ActorRender.SetIsDisableAllAttachEffects");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments beyond self and pushes nothing back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int UpdateAttachVisibility(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:UpdateAttachVisibility");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:UpdateAttachVisibility");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			obj.UpdateAttachVisibility();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Texture at index 2 is type-checked before being handed on; ResetMainTexture below takes
	/// no texture.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetMainTexture(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetMainTexture");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetMainTexture");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			UnityEngine.Texture arg0 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
			obj.SetMainTexture(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only self and pushes nothing back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ResetMainTexture(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ResetMainTexture");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:ResetMainTexture");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			obj.ResetMainTexture();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only self and pushes nothing back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int StopAllRenderEffects(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StopAllRenderEffects");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:StopAllRenderEffects");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			obj.StopAllRenderEffects();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one Texture after self, type-checked the same way as in SetMainTexture.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int PlayDissolveEffect(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PlayDissolveEffect");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:PlayDissolveEffect");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			UnityEngine.Texture arg0 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
			obj.PlayDissolveEffect(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// CheckDelegate converts the Lua value at index 4 into a System.Action handed to
	/// ActorRender.PlayFadeEffect; the number at index 3 is narrowed from double to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int PlayFadeEffect(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PlayFadeEffect");
			ToLua.CheckArgsCount(L, 4);
			ToLuaProfile.AddProfileEndSample("l2c:PlayFadeEffect");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
			obj.PlayFadeEffect(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only self, with no parameters for the effect.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int PlayBlinkEffect(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PlayBlinkEffect");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:PlayBlinkEffect");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			obj.PlayBlinkEffect();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses between two four-argument overloads by the types in slots 3 and 4, testing the int
	/// pair first and then the Material pair.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ChangeRenderMaterial(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// CheckTypes starting at index 3 tests slots 3 and 4 together, so both must be numbers
			// to take this branch; after that test, plain lua_tonumber is enough.
			if (count == 4 && TypeChecker.CheckTypes<System.Int32, System.Int32>(L, 3))
			{
				ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
				UnityEngine.Renderer arg0 = (UnityEngine.Renderer)ToLua.CheckObject<UnityEngine.Renderer>(L, 2);
				System.Int32 arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (int)LuaDLL.lua_tonumber(L, 4);
				obj.ChangeRenderMaterial(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<UnityEngine.Material, UnityEngine.Material>(L, 3))
			{
				ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
				UnityEngine.Renderer arg0 = (UnityEngine.Renderer)ToLua.CheckObject<UnityEngine.Renderer>(L, 2);
				// Slots 3 and 4 have already passed the Material type test, so ToObject reads them
				// without a further Check call.
				UnityEngine.Material arg1 = (UnityEngine.Material)ToLua.ToObject(L, 3); ToLua.IsNull(arg1);
				UnityEngine.Material arg2 = (UnityEngine.Material)ToLua.ToObject(L, 4); ToLua.IsNull(arg2);
				obj.ChangeRenderMaterial(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Any other count or type mix, for example a number paired with a Material, ends
				// in a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ActorRender.ChangeRenderMaterial");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards one boolean flag after self.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetIsMainRole(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsMainRole");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsMainRole");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetIsMainRole(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// After self, reads a string through CheckString, a boolean, and a Lua value converted to a
	/// System.Action, in that stack order.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int PreActiveAnimationClip(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:PreActiveAnimationClip");
			ToLua.CheckArgsCount(L, 4);
			ToLuaProfile.AddProfileEndSample("l2c:PreActiveAnimationClip");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
			System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
			obj.PreActiveAnimationClip(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Looks up a node by an int argument and pushes the resulting GameObject with PushSealed,
	/// ToLua's push for sealed types, returning one result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int FindNode(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:FindNode");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:FindNode");
			ActorRender obj = (ActorRender)ToLua.CheckObject<ActorRender>(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.GameObject o = obj.FindNode(arg0);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
