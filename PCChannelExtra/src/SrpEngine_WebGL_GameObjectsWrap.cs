/*
 * Exposes an object-loading type to Lua. Register builds the class table for GameObjects, and each
 * wrapper reads its arguments from the Lua stack, calls the static method of the same name and
 * pushes any result. Optional trailing arguments are handled by branching on the argument count
 * and passing null or false for whatever Lua left out. The TryGetOrCreate pair returns a
 * GameObject, the Create family returns an integer, ReleaseInObj returns a boolean and Release
 * returns nothing. Members ending in InId take numeric bundle and resource IDs where their
 * counterparts take string names.
 */
using System;
using Nirvana;
using LuaInterface;

public class SrpEngine_WebGL_GameObjectsWrap
{
	/// <summary>
	/// Members must be registered between BeginClass and EndClass. Every entry here is a function,
	/// so no fields or properties are exposed to Lua.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SrpEngine.WebGL.GameObjects), typeof(System.Object));
		L.RegFunction("TryGetOrCreateInId", TryGetOrCreateInId);
		L.RegFunction("TryGetOrCreate", TryGetOrCreate);
		L.RegFunction("CreateAndAttachInId", CreateAndAttachInId);
		L.RegFunction("CreateInId", CreateInId);
		L.RegFunction("Create", Create);
		L.RegFunction("ReleaseInObj", ReleaseInObj);
		L.RegFunction("Release", Release);
		// Lets tostring() in Lua produce a string for instances of the type.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TryGetOrCreateInId(IntPtr L)
	{
		try
		{
			// Three arguments call without a parent, and a fourth supplies a parent Transform.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				// IDs come from Lua as doubles and are truncated toward zero, so 12.9 becomes 12.
				int _creatorResBundleNameID = (int)LuaDLL.luaL_checknumber(L, 1);
				int _resNameId = (int)LuaDLL.luaL_checknumber(L, 2);
				bool _showNotFoundFile = LuaDLL.luaL_checkboolean(L, 3);
				// The parent is null when Lua omits the fourth argument.
				UnityEngine.GameObject o = SrpEngine.WebGL.GameObjects.TryGetOrCreateInId(_creatorResBundleNameID, _resNameId, _showNotFoundFile, null);
				// The resulting GameObject is pushed as the single return value.
				ToLua.PushSealed(L, o);
				return 1;
			}
			else if (count == 4)
			{
				int _creatorResBundleNameID = (int)LuaDLL.luaL_checknumber(L, 1);
				int _resNameId = (int)LuaDLL.luaL_checknumber(L, 2);
				bool _showNotFoundFile = LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.Transform _parent = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 4);
				UnityEngine.GameObject o = SrpEngine.WebGL.GameObjects.TryGetOrCreateInId(_creatorResBundleNameID, _resNameId, _showNotFoundFile, _parent);
				ToLua.PushSealed(L, o);
				return 1;
			}
			else
			{
				// Any other argument count raises a Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: SrpEngine.WebGL.GameObjects.TryGetOrCreateInId");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TryGetOrCreate(IntPtr L)
	{
		try
		{
			// Uses the same layout as TryGetOrCreateInId, but the bundle and prefab are given as
			// strings instead of numeric IDs.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				string _resBundleName = ToLua.CheckString(L, 1);
				string _prefabName = ToLua.CheckString(L, 2);
				bool _showNotFoundFile = LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.GameObject o = SrpEngine.WebGL.GameObjects.TryGetOrCreate(_resBundleName, _prefabName, _showNotFoundFile, null);
				ToLua.PushSealed(L, o);
				return 1;
			}
			else if (count == 4)
			{
				string _resBundleName = ToLua.CheckString(L, 1);
				string _prefabName = ToLua.CheckString(L, 2);
				bool _showNotFoundFile = LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.Transform _parent = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 4);
				UnityEngine.GameObject o = SrpEngine.WebGL.GameObjects.TryGetOrCreate(_resBundleName, _prefabName, _showNotFoundFile, _parent);
				ToLua.PushSealed(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: SrpEngine.WebGL.GameObjects.TryGetOrCreate");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateAndAttachInId(IntPtr L)
	{
		try
		{
			// The five required arguments are bundle ID, resource ID, the not-found flag, a
			// callback taking an int and a GameObject, and a load priority. A sixth argument adds
			// a parent Transform.
			int count = LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				int _creatorResBundleNameID = (int)LuaDLL.luaL_checknumber(L, 1);
				int _resNameId = (int)LuaDLL.luaL_checknumber(L, 2);
				bool _showNotFoundFile = LuaDLL.luaL_checkboolean(L, 3);
				// Slot 4 must convert to Action<int, GameObject>, which is passed on as the
				// load-succeeded callback.
				System.Action<int, UnityEngine.GameObject> _loadSucceedCbk = (System.Action<int, UnityEngine.GameObject>)ToLua.CheckDelegate<System.Action<int, UnityEngine.GameObject>>(L, 4);
				// The priority is read with the non-generic CheckObject against the enum type and
				// then unboxed by the cast, so slot 5 must hold a value of that enum.
				SrpEngine.WebGL.WebGLLoadUtility.LoadPriority _loadPriority = (SrpEngine.WebGL.WebGLLoadUtility.LoadPriority)ToLua.CheckObject(L, 5, typeof(SrpEngine.WebGL.WebGLLoadUtility.LoadPriority));
				// The int returned by the call is pushed as one Lua integer, the only result.
				int o = SrpEngine.WebGL.GameObjects.CreateAndAttachInId(_creatorResBundleNameID, _resNameId, _showNotFoundFile, _loadSucceedCbk, _loadPriority, null);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6)
			{
				int _creatorResBundleNameID = (int)LuaDLL.luaL_checknumber(L, 1);
				int _resNameId = (int)LuaDLL.luaL_checknumber(L, 2);
				bool _showNotFoundFile = LuaDLL.luaL_checkboolean(L, 3);
				System.Action<int, UnityEngine.GameObject> _loadSucceedCbk = (System.Action<int, UnityEngine.GameObject>)ToLua.CheckDelegate<System.Action<int, UnityEngine.GameObject>>(L, 4);
				SrpEngine.WebGL.WebGLLoadUtility.LoadPriority _loadPriority = (SrpEngine.WebGL.WebGLLoadUtility.LoadPriority)ToLua.CheckObject(L, 5, typeof(SrpEngine.WebGL.WebGLLoadUtility.LoadPriority));
				// The parent Transform in slot 6 replaces the null passed by the five-argument
				// form.
				UnityEngine.Transform _parent = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 6);
				int o = SrpEngine.WebGL.GameObjects.CreateAndAttachInId(_creatorResBundleNameID, _resNameId, _showNotFoundFile, _loadSucceedCbk, _loadPriority, _parent);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: SrpEngine.WebGL.GameObjects.CreateAndAttachInId");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateInId(IntPtr L)
	{
		try
		{
			// Takes the same arguments and counts as CreateAndAttachInId and differs only in the
			// static method it calls.
			int count = LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				int _creatorResBundleNameID = (int)LuaDLL.luaL_checknumber(L, 1);
				int _resNameId = (int)LuaDLL.luaL_checknumber(L, 2);
				bool _showNotFoundFile = LuaDLL.luaL_checkboolean(L, 3);
				System.Action<int, UnityEngine.GameObject> _loadSucceedCbk = (System.Action<int, UnityEngine.GameObject>)ToLua.CheckDelegate<System.Action<int, UnityEngine.GameObject>>(L, 4);
				SrpEngine.WebGL.WebGLLoadUtility.LoadPriority _loadPriority = (SrpEngine.WebGL.WebGLLoadUtility.LoadPriority)ToLua.CheckObject(L, 5, typeof(SrpEngine.WebGL.WebGLLoadUtility.LoadPriority));
				int o = SrpEngine.WebGL.GameObjects.CreateInId(_creatorResBundleNameID, _resNameId, _showNotFoundFile, _loadSucceedCbk, _loadPriority, null);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6)
			{
				int _creatorResBundleNameID = (int)LuaDLL.luaL_checknumber(L, 1);
				int _resNameId = (int)LuaDLL.luaL_checknumber(L, 2);
				bool _showNotFoundFile = LuaDLL.luaL_checkboolean(L, 3);
				System.Action<int, UnityEngine.GameObject> _loadSucceedCbk = (System.Action<int, UnityEngine.GameObject>)ToLua.CheckDelegate<System.Action<int, UnityEngine.GameObject>>(L, 4);
				SrpEngine.WebGL.WebGLLoadUtility.LoadPriority _loadPriority = (SrpEngine.WebGL.WebGLLoadUtility.LoadPriority)ToLua.CheckObject(L, 5, typeof(SrpEngine.WebGL.WebGLLoadUtility.LoadPriority));
				UnityEngine.Transform _parent = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 6);
				int o = SrpEngine.WebGL.GameObjects.CreateInId(_creatorResBundleNameID, _resNameId, _showNotFoundFile, _loadSucceedCbk, _loadPriority, _parent);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: SrpEngine.WebGL.GameObjects.CreateInId");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		try
		{
			// Uses the same five-or-six argument layout as CreateInId, with the bundle and prefab
			// given as strings.
			int count = LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				string _resBundleName = ToLua.CheckString(L, 1);
				string _prefabName = ToLua.CheckString(L, 2);
				bool _showNotFoundFile = LuaDLL.luaL_checkboolean(L, 3);
				System.Action<int, UnityEngine.GameObject> _loadSucceedCbk = (System.Action<int, UnityEngine.GameObject>)ToLua.CheckDelegate<System.Action<int, UnityEngine.GameObject>>(L, 4);
				SrpEngine.WebGL.WebGLLoadUtility.LoadPriority _loadPriority = (SrpEngine.WebGL.WebGLLoadUtility.LoadPriority)ToLua.CheckObject(L, 5, typeof(SrpEngine.WebGL.WebGLLoadUtility.LoadPriority));
				int o = SrpEngine.WebGL.GameObjects.Create(_resBundleName, _prefabName, _showNotFoundFile, _loadSucceedCbk, _loadPriority, null);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6)
			{
				string _resBundleName = ToLua.CheckString(L, 1);
				string _prefabName = ToLua.CheckString(L, 2);
				bool _showNotFoundFile = LuaDLL.luaL_checkboolean(L, 3);
				System.Action<int, UnityEngine.GameObject> _loadSucceedCbk = (System.Action<int, UnityEngine.GameObject>)ToLua.CheckDelegate<System.Action<int, UnityEngine.GameObject>>(L, 4);
				SrpEngine.WebGL.WebGLLoadUtility.LoadPriority _loadPriority = (SrpEngine.WebGL.WebGLLoadUtility.LoadPriority)ToLua.CheckObject(L, 5, typeof(SrpEngine.WebGL.WebGLLoadUtility.LoadPriority));
				UnityEngine.Transform _parent = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 6);
				int o = SrpEngine.WebGL.GameObjects.Create(_resBundleName, _prefabName, _showNotFoundFile, _loadSucceedCbk, _loadPriority, _parent);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: SrpEngine.WebGL.GameObjects.Create");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReleaseInObj(IntPtr L)
	{
		try
		{
			// One argument releases without a callback. A second argument adds an
			// Action<GameObject> that is passed as the release callback.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Slot 1 accepts any UnityEngine.Object, not only a GameObject.
				UnityEngine.Object _releasedObj = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 1);
				bool o = SrpEngine.WebGL.GameObjects.ReleaseInObj(_releasedObj, null);
				// The boolean from ReleaseInObj is pushed as the single result.
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2)
			{
				UnityEngine.Object _releasedObj = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 1);
				System.Action<UnityEngine.GameObject> _onRelease = (System.Action<UnityEngine.GameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject>>(L, 2);
				bool o = SrpEngine.WebGL.GameObjects.ReleaseInObj(_releasedObj, _onRelease);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: SrpEngine.WebGL.GameObjects.ReleaseInObj");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Release(IntPtr L)
	{
		try
		{
			// Release accepts one to three arguments. Missing trailing ones default to a null
			// callback and a reload flag of false, so a one-argument call becomes Release(id,
			// null, false).
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				int _id = (int)LuaDLL.luaL_checknumber(L, 1);
				SrpEngine.WebGL.GameObjects.Release(_id, null, false);
				// Release pushes nothing, so zero results are reported to Lua.
				return 0;
			}
			else if (count == 2)
			{
				int _id = (int)LuaDLL.luaL_checknumber(L, 1);
				System.Action<UnityEngine.GameObject> _onRelease = (System.Action<UnityEngine.GameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject>>(L, 2);
				SrpEngine.WebGL.GameObjects.Release(_id, _onRelease, false);
				return 0;
			}
			else if (count == 3)
			{
				int _id = (int)LuaDLL.luaL_checknumber(L, 1);
				System.Action<UnityEngine.GameObject> _onRelease = (System.Action<UnityEngine.GameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject>>(L, 2);
				// Only the three-argument form can set the reload flag, and it also reads a
				// callback from slot 2.
				bool _reload = LuaDLL.luaL_checkboolean(L, 3);
				SrpEngine.WebGL.GameObjects.Release(_id, _onRelease, _reload);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: SrpEngine.WebGL.GameObjects.Release");
			}
		}
		catch (Exception e)
		{
			// Exceptions from the argument checks or from Release itself are reported to Lua as
			// errors.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
