/// <summary>
/// Exposes MoveableObject to Lua scripts through the ToLua binding layer. Register publishes the
/// class's methods and properties in a Lua class table, and each static callback below turns one
/// Lua call into one C# call. A callback reads its arguments from the Lua stack at fixed positions:
/// index 1 holds the target object for instance members and the first real argument for static
/// ones. It converts those values, calls MoveableObject, pushes any results and returns how many
/// values it pushed. Overloaded methods choose a C# overload by counting stack values; the others
/// demand an exact count. Every callback catches System.Exception and turns it into a Lua error
/// through toluaL_exception.
/// </summary>
public class MoveableObjectWrap
{
	/// <summary>
	/// Binds the class into the given Lua state and must run before any script touches
	/// MoveableObject. The quoted strings are the names Lua scripts use and are independent of the
	/// C# callback names, so changing one of those strings breaks every script that calls it by the
	/// old name.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing UnityEngine.MonoBehaviour as the base type ties this class table to the
		// MonoBehaviour bindings. Every RegFunction and RegVar call up to EndClass goes into this
		// class's table.
		L.BeginClass(typeof(MoveableObject), typeof(UnityEngine.MonoBehaviour), null);
		// Each RegFunction pairs a Lua-visible name with a callback. Instance methods expect colon
		// syntax, obj:Reset(), which places the object at stack index 1; a dot call without the
		// object shifts every argument down by one slot.
		L.RegFunction("Reset", Reset);
		L.RegFunction("SetIsRaycastOptimize", SetIsRaycastOptimize);
		L.RegFunction("SetGroundLevel", SetGroundLevel);
		L.RegFunction("GetHeightByLevel", GetHeightByLevel);
		L.RegFunction("SetRotateCallback", SetRotateCallback);
		L.RegFunction("SetMoveCallback", SetMoveCallback);
		L.RegFunction("SetOffset", SetOffset);
		L.RegFunction("GetOffsetY", GetOffsetY);
		L.RegFunction("GetOffset", GetOffset);
		L.RegFunction("SetPosition", SetPosition);
		L.RegFunction("SetRotation", SetRotation);
		L.RegFunction("RotateTo", RotateTo);
		L.RegFunction("StopRotate", StopRotate);
		L.RegFunction("MoveTo", MoveTo);
		L.RegFunction("StopMove", StopMove);
		L.RegFunction("Height", Height);
		L.RegFunction("SetEnterWaterCallBack", SetEnterWaterCallBack);
		L.RegFunction("SetStateChangeCallBack", SetStateChangeCallBack);
		L.RegFunction("Jump", Jump);
		L.RegFunction("SimpleJump", SimpleJump);
		L.RegFunction("ForceLanding", ForceLanding);
		L.RegFunction("StopQinggong", StopQinggong);
		L.RegFunction("AdjustMoveMent", AdjustMoveMent);
		L.RegFunction("SetQingGongTarget", SetQingGongTarget);
		L.RegFunction("SetGravityMultiplier", SetGravityMultiplier);
		L.RegFunction("SetGridFindWay", SetGridFindWay);
		L.RegFunction("SetLogicMap", SetLogicMap);
		L.RegFunction("SetDrag", SetDrag);
		L.RegFunction("JumpFormAir", JumpFormAir);
		L.RegFunction("SetIsKeepGroundH", SetIsKeepGroundH);
		L.RegFunction("GetWalkableLevel", GetWalkableLevel);
		L.RegFunction("GetNavByWalkableLevel", GetNavByWalkableLevel);
		L.RegFunction("GetNavHeightByLevel", GetNavHeightByLevel);
		L.RegFunction("GetMaskByWalkableLevel", GetMaskByWalkableLevel);
		L.RegFunction("GetWalkableHeight", GetWalkableHeight);
		L.RegFunction("GetHeightByLayerMask", GetHeightByLayerMask);
		L.RegFunction("IsBlock", IsBlock);
		L.RegFunction("IsWalkable", IsWalkable);
		L.RegFunction("IsSafety", IsSafety);
		L.RegFunction("IsObstacleWay", IsObstacleWay);
		L.RegFunction("IsWater", IsWater);
		L.RegFunction("IsWaterRipple", IsWaterRipple);
		L.RegFunction("IsHighArea", IsHighArea);
		L.RegFunction("IsSafetyAttackArea", IsSafetyAttackArea);
		L.RegFunction("SetHeightLimit", SetHeightLimit);
		L.RegFunction("ResetHeightLimit", ResetHeightLimit);
		// Registering the shared ToLua formatter as the __tostring metamethod gives Lua's tostring
		// a readable result for MoveableObject values.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar pairs a property name with a getter and an optional setter. Passing null as the
		// setter, as for _levelToNavHeight, gridType and IsOnGround, leaves Lua with no registered
		// write path for that property.
		L.RegVar("_levelToNavHeight", get__levelToNavHeight, null);
		L.RegVar("isWalkFree", get_isWalkFree, set_isWalkFree);
		L.RegVar("enableQingGong", get_enableQingGong, set_enableQingGong);
		L.RegVar("checkBuilding", get_checkBuilding, set_checkBuilding);
		L.RegVar("gridType", get_gridType, null);
		L.RegVar("IsOnGround", get_IsOnGround, null);
		L.RegVar("JumpHorizonSpeed", get_JumpHorizonSpeed, set_JumpHorizonSpeed);
		L.RegVar("IsFly", get_IsFly, set_IsFly);
		L.RegVar("CheckWater", get_CheckWater, set_CheckWater);
		L.RegVar("WaterHeight", get_WaterHeight, set_WaterHeight);
		L.RegVar("IsLimitHeight", get_IsLimitHeight, set_IsLimitHeight);
		L.RegVar("LimitHeight", get_LimitHeight, set_LimitHeight);
		// Closes the registration opened by BeginClass; the two calls must stay paired around all
		// the registrations for this class.
		L.EndClass();
	}

	/// <summary>
	/// Forwards to MoveableObject.Reset. CheckArgsCount raises a Lua error unless exactly one
	/// value, the object, is on the stack, so MoveableObject.Reset() called with a dot and no
	/// object fails here and never reaches C#.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Reset(System.IntPtr L)
	{
		try
		{
			// The begin and end profiler samples enclose only the argument-count check; the
			// CheckObject call and the forwarded call run after the sample has closed. The same
			// layout recurs in every fixed-count callback below.
			ToLuaProfile.AddProfileBeginSample("l2c:Reset");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Reset");
			// CheckObject raises an error when index 1 is nil or not a MoveableObject, so a wrong
			// receiver never reaches obj.Reset.
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			obj.Reset();
			// Returning 0 tells Lua that the call produced no results.
			return 0;
		}
		catch (System.Exception e)
		{
			// toluaL_exception converts the caught C# exception into a Lua error. Its return value
			// is handed back as the callback's result count, so the exception never propagates out
			// into the native Lua runtime.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the object plus one boolean read from index 2 with luaL_checkboolean and passes it on
	/// unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetIsRaycastOptimize(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsRaycastOptimize");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsRaycastOptimize");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetIsRaycastOptimize(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// luaL_checknumber returns a double, and the cast to int truncates toward zero: 2.9 becomes
	/// level 2 and -1.5 becomes -1. A fractional level from Lua is therefore cut down silently
	/// instead of being rejected.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetGroundLevel(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetGroundLevel");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetGroundLevel");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetGroundLevel(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static query, so no object is read: indices 1 and 2 hold the two float inputs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetHeightByLevel(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetHeightByLevel");
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			ToLuaProfile.AddProfileEndSample("l2c:GetHeightByLevel");
			// Lua numbers are doubles; the float cast rounds them to single precision, so 0.1
			// arrives as roughly 0.100000001. Large coordinates lose their low digits in the same
			// way.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg2;
			float arg3;
			// Both out parameters must be assigned by the callee before it returns, so the two
			// pushes that follow always read values written by GetHeightByLevel.
			MoveableObject.GetHeightByLevel(arg0, arg1, out arg2, out arg3);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, arg3);
			// The out values come back as two Lua results in parameter order, so a script writes
			// local a, b = MoveableObject.GetHeightByLevel(x, y, ...) and receives arg2 then arg3.
			return 2;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// CheckDelegate wraps the Lua function at index 2 in a System.Action&lt;int&gt;. When
	/// MoveableObject invokes the stored delegate, the int it passes arrives as the Lua function's
	/// first argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetRotateCallback(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetRotateCallback");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetRotateCallback");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			System.Action<int> arg0 = (System.Action<int>)LuaInterface.ToLua.CheckDelegate<System.Action<int>>(L, 2);
			obj.SetRotateCallback(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as SetRotateCallback: the Lua function at index 2 becomes a
	/// System.Action&lt;int&gt;, which is stored through SetMoveCallback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetMoveCallback(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetMoveCallback");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetMoveCallback");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			System.Action<int> arg0 = (System.Action<int>)LuaInterface.ToLua.CheckDelegate<System.Action<int>>(L, 2);
			obj.SetMoveCallback(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// ToVector3 turns the Lua value at index 2 into a UnityEngine.Vector3. Vector3 is a struct, so
	/// the object receives its own copy, and later edits to the Lua-side vector do not move the
	/// stored offset.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetOffset(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetOffset");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetOffset");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.SetOffset(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the single float from GetOffsetY as one Lua number. Widening float to double is
	/// exact, so no precision is lost on the way back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetOffsetY(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetOffsetY");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetOffsetY");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			float o = obj.GetOffsetY();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// ToLua.Push converts the returned Vector3 into a Lua vector value. The struct was already
	/// copied out of GetOffset, so changing the result in Lua leaves the object's offset untouched.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetOffset(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetOffset");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetOffset");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			UnityEngine.Vector3 o = obj.GetOffset();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// No fixed count: the overload is chosen from the stack size, which includes the object.
	/// obj:SetPosition(v) gives 2 and uses the Vector3 overload; obj:SetPosition(1, 2, 3) gives 4
	/// and uses the three-float overload. The overload branches carry no profiler samples.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetPosition(System.IntPtr L)
	{
		try
		{
			// lua_gettop counts every value on the stack, the receiver included. That is why the
			// branches test 2 and 4 rather than 1 and 3.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				obj.SetPosition(arg0);
				return 0;
			}
			else if (count == 4)
			{
				MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.SetPosition(arg0, arg1, arg2);
				return 0;
			}

			// Reached for any other stack size, such as obj:SetPosition(1, 2), which leaves 3
			// values. luaL_throw raises a Lua error with this message.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MoveableObject.SetPosition");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same dispatch as SetPosition. Two values select the Quaternion overload, read with
	/// ToQuaternion. Four values select the overload that takes three floats.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetRotation(System.IntPtr L)
	{
		try
		{
			// The count includes the receiver, so a Lua call passing one Quaternion yields 2 here.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
				UnityEngine.Quaternion arg0 = LuaInterface.ToLua.ToQuaternion(L, 2);
				obj.SetRotation(arg0);
				return 0;
			}
			else if (count == 4)
			{
				MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.SetRotation(arg0, arg1, arg2);
				return 0;
			}

			// Any stack size other than 2 or 4 ends in this Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MoveableObject.SetRotation");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four shapes are accepted. With 3 values (vector, float), the bool flag defaults to false.
	/// With 4 values, the flag is read from index 4. With 5 values, four floats are passed and the
	/// flag is false. With 6 values, the four floats are followed by a flag at index 6.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RotateTo(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				// Lua omitted the trailing flag, so false is supplied explicitly. For example,
				// obj:RotateTo(v, 0.5) becomes RotateTo(v, 0.5f, false).
				obj.RotateTo(arg0, arg1, false);
				return 0;
			}
			else if (count == 4)
			{
				MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				// The explicit flag must be a boolean at index 4; a number there fails in
				// luaL_checkboolean.
				obj.RotateTo(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				// The five-value form passes four floats, with false filling the omitted flag
				// exactly as in the vector form.
				obj.RotateTo(arg0, arg1, arg2, arg3, false);
				return 0;
			}
			else if (count == 6)
			{
				MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				bool arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				obj.RotateTo(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}

			// Stack sizes 1, 2 or 7 and above all end here with a Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MoveableObject.RotateTo");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards to StopRotate and needs only the object on the stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StopRotate(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StopRotate");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:StopRotate");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			obj.StopRotate();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two shapes are accepted: 3 values (a vector and a float) or 5 values (four floats). A call
	/// with the object and three numbers gives 4 values, matches neither branch and raises the
	/// error below.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int MoveTo(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.MoveTo(arg0, arg1);
				return 0;
			}
			else if (count == 5)
			{
				MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.MoveTo(arg0, arg1, arg2, arg3);
				return 0;
			}

			// Reached for every stack size except 3 and 5.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MoveableObject.MoveTo");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards to StopMove and needs only the object on the stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StopMove(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StopMove");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:StopMove");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			obj.StopMove();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns one number in both shapes. Two values pass only the int read from index 2. Three
	/// values also pass a Vector3 read from index 3 to the two-parameter overload.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Height(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
				// The int cast truncates toward zero, so obj:Height(1.8) asks for 1.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float o = obj.Height(arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 3)
			{
				MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				float o = obj.Height(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}

			// Any stack size other than 2 or 3 raises this Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MoveableObject.Height");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Lua function at index 2 is wrapped as System.Action&lt;bool&gt;, so the bool
	/// MoveableObject passes on each invocation becomes a Lua boolean argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetEnterWaterCallBack(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetEnterWaterCallBack");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetEnterWaterCallBack");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			System.Action<bool> arg0 = (System.Action<bool>)LuaInterface.ToLua.CheckDelegate<System.Action<bool>>(L, 2);
			obj.SetEnterWaterCallBack(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// CheckDelegate wraps the Lua function as System.Action&lt;QingGongState&gt;, so
	/// MoveableObject can invoke it with a QingGongState value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetStateChangeCallBack(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetStateChangeCallBack");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetStateChangeCallBack");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			System.Action<QingGongState> arg0 = (System.Action<QingGongState>)LuaInterface.ToLua.CheckDelegate<System.Action<QingGongState>>(L, 2);
			obj.SetStateChangeCallBack(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The generic CheckObject&lt;ActorQingGongObject&gt; raises a Lua error unless index 2 holds
	/// an ActorQingGongObject, so Jump only ever receives that type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Jump(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Jump");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:Jump");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			// This receives the argument object, while index 1 was resolved separately as the
			// MoveableObject that performs the jump.
			ActorQingGongObject arg0 = (ActorQingGongObject)LuaInterface.ToLua.CheckObject<ActorQingGongObject>(L, 2);
			obj.Jump(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two shapes share the ActorQingGongObject at index 2 and the Vector3 at index 3. With 3
	/// values the bool flag is false; with 4 values it is read from index 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SimpleJump(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
				ActorQingGongObject arg0 = (ActorQingGongObject)LuaInterface.ToLua.CheckObject<ActorQingGongObject>(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				// false fills the flag Lua did not pass.
				obj.SimpleJump(arg0, arg1, false);
				return 0;
			}
			else if (count == 4)
			{
				MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
				ActorQingGongObject arg0 = (ActorQingGongObject)LuaInterface.ToLua.CheckObject<ActorQingGongObject>(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				obj.SimpleJump(arg0, arg1, arg2);
				return 0;
			}

			// Stack sizes other than 3 or 4 end in this Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MoveableObject.SimpleJump");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards to ForceLanding with only the object on the stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ForceLanding(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ForceLanding");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:ForceLanding");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			obj.ForceLanding();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards to StopQinggong with only the object on the stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StopQinggong(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:StopQinggong");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:StopQinggong");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			obj.StopQinggong();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Exactly three stack values are required: the object and two numbers, each rounded to float
	/// before AdjustMoveMent sees them.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AdjustMoveMent(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:AdjustMoveMent");
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:AdjustMoveMent");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.AdjustMoveMent(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Index 2 is copied into a Vector3 and passed as the target.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetQingGongTarget(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetQingGongTarget");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetQingGongTarget");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.SetQingGongTarget(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The multiplier is read as a double and rounded to float; no range check happens here, so
	/// zero or negative values reach MoveableObject unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetGravityMultiplier(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetGravityMultiplier");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetGravityMultiplier");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetGravityMultiplier(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static setter: index 1 holds the GridFindWay itself, not a MoveableObject, so scripts must
	/// call MoveableObject.SetGridFindWay(g). A colon call on an instance would put two values on
	/// the stack and fail the count check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetGridFindWay(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetGridFindWay");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SetGridFindWay");
			// CheckObject raises unless index 1 is a GridFindWay.
			GridFindWay arg0 = (GridFindWay)LuaInterface.ToLua.CheckObject(L, 1, typeof(GridFindWay));
			MoveableObject.SetGridFindWay(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static, with four ints at indices 1 to 4. Each value goes through the same truncating cast,
	/// so 10.9 becomes 10.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetLogicMap(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetLogicMap");
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			ToLuaProfile.AddProfileEndSample("l2c:SetLogicMap");
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			MoveableObject.SetLogicMap(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number at index 2, rounded to float and passed on to SetDrag.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetDrag(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetDrag");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetDrag");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetDrag(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Both shapes keep the float at index 2, the Vector3 at index 3 and the ActorQingGongObject at
	/// index 4. The optional float sits last, at index 5, so adding it never shifts the earlier
	/// arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int JumpFormAir(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				ActorQingGongObject arg2 = (ActorQingGongObject)LuaInterface.ToLua.CheckObject<ActorQingGongObject>(L, 4);
				// This is the four-value form: the optional trailing float is absent, so the
				// three-argument overload is called.
				obj.JumpFormAir(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				ActorQingGongObject arg2 = (ActorQingGongObject)LuaInterface.ToLua.CheckObject<ActorQingGongObject>(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				// This is the five-value form: the float at index 5 selects the four-argument
				// overload.
				obj.JumpFormAir(arg0, arg1, arg2, arg3);
				return 0;
			}

			// Any stack size other than 4 or 5 raises this Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MoveableObject.JumpFormAir");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a boolean at index 2 and passes it on to SetIsKeepGroundH.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetIsKeepGroundH(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsKeepGroundH");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsKeepGroundH");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetIsKeepGroundH(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static: two floats go in and one int comes out. lua_pushinteger hands the level to Lua as an
	/// integer rather than a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetWalkableLevel(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetWalkableLevel");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:GetWalkableLevel");
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int o = MoveableObject.GetWalkableLevel(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static: a level truncated to int goes in and an int comes out. The level is read from index
	/// 1 because no receiver is involved.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetNavByWalkableLevel(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetNavByWalkableLevel");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetNavByWalkableLevel");
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int o = MoveableObject.GetNavByWalkableLevel(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static: the int level from index 1 maps to a float height, which is returned as one Lua
	/// number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetNavHeightByLevel(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetNavHeightByLevel");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetNavHeightByLevel");
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			float o = MoveableObject.GetNavHeightByLevel(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static: the int level maps to an int mask, which is pushed with lua_pushinteger so bitwise
	/// use in Lua keeps an integer value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetMaskByWalkableLevel(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetMaskByWalkableLevel");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:GetMaskByWalkableLevel");
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int o = MoveableObject.GetMaskByWalkableLevel(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static, so the count has no receiver: 2 values pass two floats, and 3 values add an int read
	/// from index 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetWalkableHeight(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// The two-argument overload leaves any further parameter to GetWalkableHeight
				// itself.
				float o = MoveableObject.GetWalkableHeight(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 3)
			{
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float o = MoveableObject.GetWalkableHeight(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}

			// Stack sizes other than 2 or 3 raise this Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: MoveableObject.GetWalkableHeight");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static: exactly three values, two floats followed by a mask. The mask is truncated to int;
	/// values inside the int range pass through unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetHeightByLayerMask(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:GetHeightByLayerMask");
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:GetHeightByLayerMask");
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float o = MoveableObject.GetHeightByLayerMask(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the result of IsBlock as a Lua boolean; the object is the only argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsBlock(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsBlock");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:IsBlock");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			bool o = obj.IsBlock();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same pattern as IsBlock: one boolean result from IsWalkable.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsWalkable(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsWalkable");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:IsWalkable");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			bool o = obj.IsWalkable();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One boolean result from IsSafety, with the object as the only stack value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsSafety(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsSafety");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:IsSafety");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			bool o = obj.IsSafety();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One boolean result from IsObstacleWay, with the object as the only stack value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsObstacleWay(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsObstacleWay");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:IsObstacleWay");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			bool o = obj.IsObstacleWay();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One boolean result from IsWater, with the object as the only stack value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsWater(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsWater");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:IsWater");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			bool o = obj.IsWater();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One boolean result from IsWaterRipple, with the object as the only stack value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsWaterRipple(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsWaterRipple");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:IsWaterRipple");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			bool o = obj.IsWaterRipple();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One boolean result from IsHighArea, with the object as the only stack value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsHighArea(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsHighArea");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:IsHighArea");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			bool o = obj.IsHighArea();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One boolean result from IsSafetyAttackArea, with the object as the only stack value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsSafetyAttackArea(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:IsSafetyAttackArea");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:IsSafetyAttackArea");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			bool o = obj.IsSafetyAttackArea();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the limit as a number at index 2, rounded to float before it is stored through
	/// SetHeightLimit.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetHeightLimit(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetHeightLimit");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetHeightLimit");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetHeightLimit(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Needs only the object; ResetHeightLimit takes no arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetHeightLimit(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ResetHeightLimit");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:ResetHeightLimit");
			MoveableObject obj = (MoveableObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveableObject));
			obj.ResetHeightLimit();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter for a static member: it reads MoveableObject._levelToNavHeight directly and ignores
	/// the stack contents, so it works whether Lua indexes the class or an instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__levelToNavHeight(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get MoveableObject._levelToNavHeight");
			// Push picks its Lua conversion from the static type of _levelToNavHeight.
			LuaInterface.ToLua.Push(L, MoveableObject._levelToNavHeight);
			ToLuaProfile.AddProfileEndSample("l2c:get MoveableObject._levelToNavHeight");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Runs when a script reads obj.isWalkFree. The variable o is declared before try so the catch
	/// block can hand the receiver to toluaL_exception along with the nil-index message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isWalkFree(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get MoveableObject.isWalkFree");
			// ToObject fetches index 1 without a type check. A non-MoveableObject makes the cast
			// below throw InvalidCastException, which the catch turns into a Lua error.
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			// If index 1 held nil, this cast yields null and the field read below throws
			// NullReferenceException. That lands in the catch, where the message describes
			// indexing a nil value.
			MoveableObject obj = (MoveableObject)o;
			bool ret = obj.isWalkFree;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			// Unlike in the method callbacks, the end sample here follows the push, so the
			// profiled span covers the whole read.
			ToLuaProfile.AddProfileEndSample("l2c:get MoveableObject.isWalkFree");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isWalkFree on a nil value");
		}
	}

	/// <summary>
	/// Reads enableQingGong the same way as isWalkFree: receiver at index 1 and one boolean pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_enableQingGong(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get MoveableObject.enableQingGong");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			MoveableObject obj = (MoveableObject)o;
			bool ret = obj.enableQingGong;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get MoveableObject.enableQingGong");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enableQingGong on a nil value");
		}
	}

	/// <summary>
	/// Reads checkBuilding the same way as isWalkFree: receiver at index 1 and one boolean pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_checkBuilding(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get MoveableObject.checkBuilding");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			MoveableObject obj = (MoveableObject)o;
			bool ret = obj.checkBuilding;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get MoveableObject.checkBuilding");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index checkBuilding on a nil value");
		}
	}

	/// <summary>
	/// Reads gridType as an int and pushes it with lua_pushinteger. It was registered without a
	/// setter, so Lua has no write path for it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_gridType(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get MoveableObject.gridType");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			MoveableObject obj = (MoveableObject)o;
			int ret = obj.gridType;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get MoveableObject.gridType");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index gridType on a nil value");
		}
	}

	/// <summary>
	/// Reads IsOnGround as a boolean; like gridType it has no registered setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsOnGround(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get MoveableObject.IsOnGround");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			MoveableObject obj = (MoveableObject)o;
			bool ret = obj.IsOnGround;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get MoveableObject.IsOnGround");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsOnGround on a nil value");
		}
	}

	/// <summary>
	/// Reads JumpHorizonSpeed and pushes it as a Lua number; the widening from float to double is
	/// exact.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_JumpHorizonSpeed(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get MoveableObject.JumpHorizonSpeed");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			MoveableObject obj = (MoveableObject)o;
			float ret = obj.JumpHorizonSpeed;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get MoveableObject.JumpHorizonSpeed");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index JumpHorizonSpeed on a nil value");
		}
	}

	/// <summary>
	/// Reads IsFly and pushes it as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsFly(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get MoveableObject.IsFly");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			MoveableObject obj = (MoveableObject)o;
			bool ret = obj.IsFly;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get MoveableObject.IsFly");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsFly on a nil value");
		}
	}

	/// <summary>
	/// Reads CheckWater and pushes it as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CheckWater(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get MoveableObject.CheckWater");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			MoveableObject obj = (MoveableObject)o;
			bool ret = obj.CheckWater;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get MoveableObject.CheckWater");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CheckWater on a nil value");
		}
	}

	/// <summary>
	/// Reads WaterHeight and pushes it as a Lua number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_WaterHeight(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get MoveableObject.WaterHeight");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			MoveableObject obj = (MoveableObject)o;
			float ret = obj.WaterHeight;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get MoveableObject.WaterHeight");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index WaterHeight on a nil value");
		}
	}

	/// <summary>
	/// Reads IsLimitHeight and pushes it as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsLimitHeight(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get MoveableObject.IsLimitHeight");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			MoveableObject obj = (MoveableObject)o;
			bool ret = obj.IsLimitHeight;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get MoveableObject.IsLimitHeight");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsLimitHeight on a nil value");
		}
	}

	/// <summary>
	/// Reads LimitHeight and pushes it as a Lua number. SetHeightLimit and ResetHeightLimit above
	/// may also act on the state this property reports.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_LimitHeight(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get MoveableObject.LimitHeight");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			MoveableObject obj = (MoveableObject)o;
			float ret = obj.LimitHeight;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get MoveableObject.LimitHeight");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LimitHeight on a nil value");
		}
	}

	/// <summary>
	/// Runs for obj.isWalkFree = value: index 1 is the receiver and index 2 the assigned value. A
	/// non-boolean value fails in luaL_checkboolean, and the error is reported through the catch.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isWalkFree(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set MoveableObject isWalkFree");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			MoveableObject obj = (MoveableObject)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			// The assignment happens only after both the receiver and the value have been read, so
			// a failure on either leaves the field unchanged.
			obj.isWalkFree = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set MoveableObject isWalkFree");
			// Setters return 0 because a Lua assignment produces no results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isWalkFree on a nil value");
		}
	}

	/// <summary>
	/// Same setter pattern: a boolean at index 2 is assigned to enableQingGong.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_enableQingGong(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set MoveableObject enableQingGong");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			MoveableObject obj = (MoveableObject)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.enableQingGong = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set MoveableObject enableQingGong");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enableQingGong on a nil value");
		}
	}

	/// <summary>
	/// Same setter pattern: a boolean at index 2 is assigned to checkBuilding.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_checkBuilding(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set MoveableObject checkBuilding");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			MoveableObject obj = (MoveableObject)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.checkBuilding = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set MoveableObject checkBuilding");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index checkBuilding on a nil value");
		}
	}

	/// <summary>
	/// The number at index 2 is rounded to float before it is stored in JumpHorizonSpeed, so a
	/// double such as 3.3 is stored as the nearest float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_JumpHorizonSpeed(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set MoveableObject JumpHorizonSpeed");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			MoveableObject obj = (MoveableObject)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.JumpHorizonSpeed = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set MoveableObject JumpHorizonSpeed");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index JumpHorizonSpeed on a nil value");
		}
	}

	/// <summary>
	/// A boolean at index 2 is assigned to IsFly; a nil or number there raises instead of being
	/// treated as false.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsFly(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set MoveableObject IsFly");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			MoveableObject obj = (MoveableObject)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.IsFly = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set MoveableObject IsFly");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsFly on a nil value");
		}
	}

	/// <summary>
	/// A boolean at index 2 is assigned to CheckWater.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_CheckWater(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set MoveableObject CheckWater");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			MoveableObject obj = (MoveableObject)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.CheckWater = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set MoveableObject CheckWater");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CheckWater on a nil value");
		}
	}

	/// <summary>
	/// The number at index 2 is rounded to float before it is stored in WaterHeight.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_WaterHeight(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set MoveableObject WaterHeight");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			MoveableObject obj = (MoveableObject)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WaterHeight = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set MoveableObject WaterHeight");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index WaterHeight on a nil value");
		}
	}

	/// <summary>
	/// A boolean at index 2 is assigned to IsLimitHeight.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsLimitHeight(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set MoveableObject IsLimitHeight");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			MoveableObject obj = (MoveableObject)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.IsLimitHeight = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set MoveableObject IsLimitHeight");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsLimitHeight on a nil value");
		}
	}

	/// <summary>
	/// The number at index 2 is rounded to float and stored in LimitHeight.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_LimitHeight(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set MoveableObject LimitHeight");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			MoveableObject obj = (MoveableObject)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.LimitHeight = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set MoveableObject LimitHeight");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index LimitHeight on a nil value");
		}
	}
}
