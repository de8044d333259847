/// <summary>
/// Exposes Nirvana.AudioItem to Lua through the tolua binding API: Register declares the class and
/// maps three methods and three read-only properties to static callbacks. Each callback reads its
/// arguments from the Lua stack, casts the first one to AudioItem, calls the matching C# member,
/// pushes any result and returns how many values it pushed. Any exception is caught and turned into
/// a Lua error, so none leaves the callback. ToLuaProfile samples open and close around part of
/// each call.
/// </summary>
public class Nirvana_AudioItemWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Names ScriptableObject as the base type of the Lua class; the Lua side sees AudioItem
		// under its namespaced name.
		L.BeginClass(typeof(global::Nirvana.AudioItem), typeof(global::UnityEngine.ScriptableObject), null);
		L.RegFunction("Reset", Reset);
		L.RegFunction("Play", Play);
		L.RegFunction("IsValid", IsValid);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Passing null as the setter makes Delay, PlayMode and SubItems read-only from Lua.
		L.RegVar("Delay", get_Delay, null);
		L.RegVar("PlayMode", get_PlayMode, null);
		L.RegVar("SubItems", get_SubItems, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Reset(System.IntPtr L)
	{
		try
		{
            ToLuaProfile.AddProfileBeginSample("l2c:Reset");

			// A Lua call written item:Reset() puts exactly one value on the stack, the item
			// itself; a different count, or a non-AudioItem at index 1, raises an error that the
			// catch below reports to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
            ToLuaProfile.AddProfileEndSample("l2c:Reset");
            global::Nirvana.AudioItem gen_to_be_invoked = (global::Nirvana.AudioItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::Nirvana.AudioItem));
			gen_to_be_invoked.Reset(  );
			// Returns the number of Lua results; Reset yields nothing, so 0.
			return 0;
		}
		catch(System.Exception gen_e)
		{
			// Turns the C# exception into a Lua error instead of letting it escape the native
			// callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Play(System.IntPtr L)
	{
		try
		{
            ToLuaProfile.AddProfileBeginSample("l2c:Play");

			// item:Play(pool) gives two arguments: the item at index 1 and the AudioSourcePool at
			// index 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
            ToLuaProfile.AddProfileEndSample("l2c:Play");
			global::Nirvana.AudioItem gen_to_be_invoked = (global::Nirvana.AudioItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::Nirvana.AudioItem));
			global::Nirvana.AudioSourcePool pool;
			pool = (global::Nirvana.AudioSourcePool)LuaInterface.ToLua.CheckObject(L, 2, typeof(global::Nirvana.AudioSourcePool));
			global::Nirvana.IAudioController gen_ret = gen_to_be_invoked.Play( pool );
			// The returned IAudioController is pushed as one object, so the count returned is 1.
			LuaInterface.ToLua.PushObject(L, gen_ret);
            return 1;
		}
		catch(System.Exception gen_e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsValid(System.IntPtr L)
	{
		try
		{
            ToLuaProfile.AddProfileBeginSample("l2c:IsValid");

			LuaInterface.ToLua.CheckArgsCount(L, 1);
            ToLuaProfile.AddProfileEndSample("l2c:IsValid");
			global::Nirvana.AudioItem gen_to_be_invoked = (global::Nirvana.AudioItem)LuaInterface.ToLua.CheckObject(L, 1, typeof(global::Nirvana.AudioItem));
			bool gen_ret = gen_to_be_invoked.IsValid(  );
			// The C# bool is pushed as a Lua boolean.
			LuaInterface.LuaDLL.lua_pushboolean(L, gen_ret);
            return 1;
		}
		catch(System.Exception gen_e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, gen_e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Delay(System.IntPtr L)
	{
        object gen_to_be_invoked = null;
        try
		{
            ToLuaProfile.AddProfileBeginSample("l2c:get Nirvana.AudioItem.Delay");
            // Getters read self with ToObject, which does no type check; a value of the wrong type
            // fails at the cast below and ends in the catch.
            gen_to_be_invoked = LuaInterface.ToLua.ToObject(L, 1);
	
			LuaInterface.ToLua.IsNull(gen_to_be_invoked );
	
			float gen_ret = ((global::Nirvana.AudioItem)gen_to_be_invoked).Delay;
			// The float Delay reaches Lua as a number.
			LuaInterface.LuaDLL.lua_pushnumber(L, gen_ret);
            ToLuaProfile.AddProfileEndSample("l2c:get Nirvana.AudioItem.Delay");
            return 1;
		}
		catch(System.Exception gen_e)
		{
			// Passing the object along with the message lets the error say a nil value was indexed
			// when self was nil.
			return LuaInterface.LuaDLL.toluaL_exception(L, gen_e, gen_to_be_invoked, "attempt to index Delay on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PlayMode(System.IntPtr L)
	{
        object gen_to_be_invoked = null;
        try
		{
            ToLuaProfile.AddProfileBeginSample("l2c:get Nirvana.AudioItem.PlayMode");
            gen_to_be_invoked = LuaInterface.ToLua.ToObject(L, 1);
	
			LuaInterface.ToLua.IsNull(gen_to_be_invoked );
	
			global::Nirvana.AudioItem.AudioPlayMode gen_ret = ((global::Nirvana.AudioItem)gen_to_be_invoked).PlayMode;
			// The AudioPlayMode enum is pushed through the generic Push overload.
			LuaInterface.ToLua.Push(L, gen_ret);
            ToLuaProfile.AddProfileEndSample("l2c:get Nirvana.AudioItem.PlayMode");
            return 1;
		}
		catch(System.Exception gen_e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, gen_e, gen_to_be_invoked, "attempt to index PlayMode on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SubItems(System.IntPtr L)
	{
        object gen_to_be_invoked = null;
        try
		{
            ToLuaProfile.AddProfileBeginSample("l2c:get Nirvana.AudioItem.SubItems");
            gen_to_be_invoked = LuaInterface.ToLua.ToObject(L, 1);
	
			LuaInterface.ToLua.IsNull(gen_to_be_invoked );
	
			global::Nirvana.AudioSubItem[] gen_ret = ((global::Nirvana.AudioItem)gen_to_be_invoked).SubItems;
			// The whole SubItems array is pushed as one value, so the count returned is still 1.
			LuaInterface.ToLua.Push(L, gen_ret);
            ToLuaProfile.AddProfileEndSample("l2c:get Nirvana.AudioItem.SubItems");
            return 1;
		}
		catch(System.Exception gen_e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, gen_e, gen_to_be_invoked, "attempt to index SubItems on a nil value");
		}
	}
}
