/*
 * Exposes BackgroundDome to Lua scripts through the tolua binding layer. Register declares the
 * class with MonoBehaviour as its base and maps each Lua name to a static callback. Each callback
 * reads its arguments from the Lua stack, with the BackgroundDome itself at index 1, and calls the
 * matching C# member. It then pushes any result and returns how many values it left on the stack.
 * A .NET exception thrown inside a callback is caught and handed back to Lua as an error, so it
 * does not cross into the native Lua runtime.
 */
using System;
using LuaInterface;

public class BackgroundDomeWrap
{
	/// <summary>
	/// Must run against the state before scripts touch BackgroundDome. The calls between BeginClass
	/// and EndClass add to that one class table. Each RegVar pairs a Lua field name with its getter
	/// and setter callbacks.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(BackgroundDome), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("ChangeSceneAtmosphere", ChangeSceneAtmosphere);
		L.RegFunction("RecoverSceneAtmosphere", RecoverSceneAtmosphere);
		L.RegFunction("ChangeMesh", ChangeMesh);
		L.RegFunction("ChangeTexture", ChangeTexture);
		L.RegFunction("GetMaterial", GetMaterial);
		L.RegFunction("Draw", Draw);
		// Gives Lua's tostring() a readable text for the object instead of a bare userdata
		// address.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("SkyDome", get_SkyDome, set_SkyDome);
		L.RegVar("Shader", get_Shader, set_Shader);
		L.RegVar("texture", get_texture, set_texture);
		L.RegVar("DrawLayer", get_DrawLayer, set_DrawLayer);
		L.RegVar("preTexture", get_preTexture, set_preTexture);
		L.RegVar("MainTexST", get_MainTexST, set_MainTexST);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks a static method that the native Lua runtime can call back into under
	/// ahead-of-time compilation. The same attribute is on every callback below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeSceneAtmosphere(IntPtr L)
	{
		try
		{
			// The count includes the object at index 1, so a Lua call obj:ChangeSceneAtmosphere(c,
			// a, b) gives 4.
			int count = LuaDLL.lua_gettop(L);

			// Four values select the three-argument overload: colour, then two numbers.
			if (count == 4)
			{
				BackgroundDome obj = (BackgroundDome)ToLua.CheckObject<BackgroundDome>(L, 1);
				UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				obj.ChangeSceneAtmosphere(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				// Five values add a boolean at index 5 and select the four-argument overload.
				// luaL_checkboolean raises a Lua error when that slot is not a boolean.
				BackgroundDome obj = (BackgroundDome)ToLua.CheckObject<BackgroundDome>(L, 1);
				UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				obj.ChangeSceneAtmosphere(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				// Any other count, such as 3 when a number is left out, raises a Lua error that
				// names the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: BackgroundDome.ChangeSceneAtmosphere");
			}
		}
		catch (Exception e)
		{
			// Turns the caught exception into a Lua error, so a bad argument type or a failing
			// call surfaces in the calling script.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecoverSceneAtmosphere(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:RecoverSceneAtmosphere");
			// The expected count includes the object, so 1 means obj:RecoverSceneAtmosphere() with
			// no further arguments.
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:RecoverSceneAtmosphere");
			BackgroundDome obj = (BackgroundDome)ToLua.CheckObject<BackgroundDome>(L, 1);
			obj.RecoverSceneAtmosphere();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeMesh(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ChangeMesh");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:ChangeMesh");
			BackgroundDome obj = (BackgroundDome)ToLua.CheckObject<BackgroundDome>(L, 1);
			// The mesh must be the second stack value, after the dome itself.
			UnityEngine.Mesh arg0 = (UnityEngine.Mesh)ToLua.CheckObject<UnityEngine.Mesh>(L, 2);
			obj.ChangeMesh(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeTexture(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ChangeTexture");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:ChangeTexture");
			BackgroundDome obj = (BackgroundDome)ToLua.CheckObject<BackgroundDome>(L, 1);
			UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)ToLua.CheckObject<UnityEngine.Texture2D>(L, 2);
			obj.ChangeTexture(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMaterial(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetMaterial");
			ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetMaterial");
			BackgroundDome obj = (BackgroundDome)ToLua.CheckObject<BackgroundDome>(L, 1);
			// GetMaterial is the only method here that returns an object. The material is pushed
			// back to Lua, and 1 is returned so Lua sees that one result.
			UnityEngine.Material o = obj.GetMaterial();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Draw(IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Draw");
			ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:Draw");
			BackgroundDome obj = (BackgroundDome)ToLua.CheckObject<BackgroundDome>(L, 1);
			SrpEngine.PipelineContext arg0 = (SrpEngine.PipelineContext)ToLua.CheckObject<SrpEngine.PipelineContext>(L, 2);
			// Draw's boolean result is pushed as a Lua boolean, so the script receives true or
			// false.
			bool o = obj.Draw(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The property getters read the object with ToObject rather than CheckObject. A nil or
	/// wrong-typed receiver then fails at the cast or member access inside the try.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SkyDome(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BackgroundDome obj = (BackgroundDome)o;
			UnityEngine.GameObject ret = obj.SkyDome;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// o is passed along with a message naming the field, so the Lua error can say which
			// field was indexed on a nil value.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SkyDome on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SkyDome(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BackgroundDome obj = (BackgroundDome)o;
			// The new value at index 2 is type-checked as a GameObject before the assignment.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			obj.SkyDome = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SkyDome on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Shader(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BackgroundDome obj = (BackgroundDome)o;
			UnityEngine.Shader ret = obj.Shader;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Shader on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Shader(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BackgroundDome obj = (BackgroundDome)o;
			UnityEngine.Shader arg0 = (UnityEngine.Shader)ToLua.CheckObject<UnityEngine.Shader>(L, 2);
			obj.Shader = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Shader on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_texture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BackgroundDome obj = (BackgroundDome)o;
			UnityEngine.Texture2D ret = obj.texture;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index texture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_texture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BackgroundDome obj = (BackgroundDome)o;
			UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)ToLua.CheckObject<UnityEngine.Texture2D>(L, 2);
			obj.texture = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index texture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DrawLayer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BackgroundDome obj = (BackgroundDome)o;
			// DrawLayer is an int, so it is pushed with lua_pushinteger rather than as an object.
			int ret = obj.DrawLayer;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DrawLayer on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DrawLayer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BackgroundDome obj = (BackgroundDome)o;
			// Lua numbers arrive as doubles, and the cast truncates toward zero, so assigning 3.7
			// stores 3 and -1.5 stores -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.DrawLayer = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DrawLayer on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_preTexture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BackgroundDome obj = (BackgroundDome)o;
			UnityEngine.Texture2D ret = obj.preTexture;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index preTexture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_preTexture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BackgroundDome obj = (BackgroundDome)o;
			UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)ToLua.CheckObject<UnityEngine.Texture2D>(L, 2);
			obj.preTexture = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index preTexture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MainTexST(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BackgroundDome obj = (BackgroundDome)o;
			UnityEngine.Vector4 ret = obj.MainTexST;
			// Vector4 is a value type, so it goes through PushValue. Lua receives its own copy,
			// and changing that copy does not change MainTexST until it is assigned back.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MainTexST on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MainTexST(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BackgroundDome obj = (BackgroundDome)o;
			// Reads the Lua vector at index 2 into a Vector4 and assigns the whole value in one
			// step.
			UnityEngine.Vector4 arg0 = ToLua.ToVector4(L, 2);
			obj.MainTexST = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MainTexST on a nil value");
		}
	}
}
