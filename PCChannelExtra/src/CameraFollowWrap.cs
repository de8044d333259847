/// <summary>
/// Exposes the CameraFollow component to Lua scripts through ToLua. Register declares the class on
/// a Lua state and maps each Lua-visible method name and each property name to one of the static
/// callbacks below. Every callback receives the raw Lua state pointer and reads its arguments from
/// the Lua stack. For instance members, index 1 holds the CameraFollow object. The callback then
/// calls the matching C# member, pushes any result, and returns how many values it pushed. Managed
/// exceptions are caught and turned into Lua errors, so they never cross back into native code.
/// </summary>
public class CameraFollowWrap
{
	/// <summary>
	/// Must run on a state before Lua code can reach CameraFollow by name. The strings passed here
	/// are the names scripts use, so renaming one changes the scripting API rather than the C#
	/// member.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class declaration with MonoBehaviour named as its base type; all registrations
		// below attach to this class until EndClass.
		L.BeginClass(typeof(CameraFollow), typeof(UnityEngine.MonoBehaviour));
		// Each RegFunction pairs a Lua method name with a static callback in this class. A script
		// call such as cam:Swipe(1, 2) lands in the callback of the same name.
		L.RegFunction("SetDistanceChangeCallback", SetDistanceChangeCallback);
		L.RegFunction("SetAutoRotationAngle", SetAutoRotationAngle);
		L.RegFunction("DOFieldOfView", DOFieldOfView);
		L.RegFunction("SetIsFlyState", SetIsFlyState);
		L.RegFunction("Swipe", Swipe);
		L.RegFunction("Pinch", Pinch);
		L.RegFunction("SyncImmediate", SyncImmediate);
		L.RegFunction("SyncRotation", SyncRotation);
		L.RegFunction("CreateFocalPoint", CreateFocalPoint);
		L.RegFunction("ClearFocalPoint", ClearFocalPoint);
		L.RegFunction("MoveToTarget", MoveToTarget);
		L.RegFunction("ChangeAngle", ChangeAngle);
		L.RegFunction("Bind", Bind);
		L.RegFunction("SetLimitRotationY", SetLimitRotationY);
		// __tostring is the Lua metamethod used by tostring(), so converting a CameraFollow to
		// text in Lua goes through ToLua's op_ToString.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar pairs a getter with a setter. Reading cam.TargetOffset in Lua calls
		// get_TargetOffset, and assigning cam.TargetOffset = v calls set_TargetOffset.
		L.RegVar("TargetOffset", get_TargetOffset, set_TargetOffset);
		L.RegVar("AllowRotation", get_AllowRotation, set_AllowRotation);
		L.RegVar("AllowXRotation", get_AllowXRotation, set_AllowXRotation);
		L.RegVar("AllowYRotation", get_AllowYRotation, set_AllowYRotation);
		L.RegVar("OriginAngle", get_OriginAngle, set_OriginAngle);
		L.RegVar("MaxDistance", get_MaxDistance, set_MaxDistance);
		L.RegVar("ZoomSmoothing", get_ZoomSmoothing, set_ZoomSmoothing);
		L.RegVar("AutoRotationAngle", get_AutoRotationAngle, set_AutoRotationAngle);
		L.RegVar("Target", get_Target, set_Target);
		L.RegVar("Distance", get_Distance, set_Distance);
		L.RegVar("AutoRotationSpeedX", get_AutoRotationSpeedX, set_AutoRotationSpeedX);
		L.RegVar("FieldOfView", get_FieldOfView, set_FieldOfView);
		L.RegVar("AutoRotation", get_AutoRotation, set_AutoRotation);
		// Closes the declaration opened by BeginClass; every RegFunction and RegVar call has to
		// sit between the two.
		L.EndClass();
	}

	/// <summary>
	/// Marks the static method as a callback that native Lua code invokes. Unity's ahead-of-time
	/// builds need this attribute to call managed code from native code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetDistanceChangeCallback(System.IntPtr L)
	{
		// A Lua call cam:SetDistanceChangeCallback(fn) passes cam at index 1 and fn at index 2.
		// That is why exactly two stack slots are required.
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetDistanceChangeCallback");
			// Any count other than 2 throws, and the catch below reports it as a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetDistanceChangeCallback");
			CameraFollow obj = (CameraFollow)LuaInterface.ToLua.CheckObject<CameraFollow>(L, 1);
			// CheckDelegate converts the Lua function at index 2 into a System.Action, so C# can
			// later invoke the Lua function.
			System.Action arg0 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
			obj.SetDistanceChangeCallback(arg0);
			// Returning 0 tells Lua that the call produced no results.
			return 0;
		}
		catch (System.Exception e)
		{
			// toluaL_exception converts the managed exception into a Lua error. Its return value
			// becomes the callback's result, so no exception escapes into native code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetAutoRotationAngle(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetAutoRotationAngle");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetAutoRotationAngle");
			CameraFollow obj = (CameraFollow)LuaInterface.ToLua.CheckObject<CameraFollow>(L, 1);
			// luaL_checknumber yields a double, and the cast narrows it to float. For example, 0.1
			// becomes the nearest float, 0.100000001, and 1e39 exceeds float range and becomes
			// positive infinity.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetAutoRotationAngle(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DOFieldOfView(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:DOFieldOfView");
			// Three slots: the CameraFollow object plus two numbers, read in order as arg0 and
			// arg1.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:DOFieldOfView");
			CameraFollow obj = (CameraFollow)LuaInterface.ToLua.CheckObject<CameraFollow>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// The Tweener returned by the component is pushed as a single Lua value. It is the
			// call's only result, hence the return of 1.
			DG.Tweening.Tweener o = obj.DOFieldOfView(arg0, arg1);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetIsFlyState(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SetIsFlyState");
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:SetIsFlyState");
			CameraFollow obj = (CameraFollow)LuaInterface.ToLua.CheckObject<CameraFollow>(L, 1);
			// Reads the boolean at index 2. The value already comes back as a bool, so
			// Convert.ToBoolean passes it through unchanged.
			bool arg0 = System.Convert.ToBoolean(LuaInterface.LuaDLL.luaL_checkboolean(L, 2));
			obj.SetIsFlyState(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Swipe(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Swipe");
			// Swipe needs the object and two numbers. Each number is narrowed from double to float
			// the same way as in SetAutoRotationAngle.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			ToLuaProfile.AddProfileEndSample("l2c:Swipe");
			CameraFollow obj = (CameraFollow)LuaInterface.ToLua.CheckObject<CameraFollow>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.Swipe(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Pinch(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Pinch");
			// Pinch takes one number after the object, so the stack must hold exactly two values.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:Pinch");
			CameraFollow obj = (CameraFollow)LuaInterface.ToLua.CheckObject<CameraFollow>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Pinch(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SyncImmediate(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SyncImmediate");
			// Only the object itself is on the stack, so cam:SyncImmediate() gives a count of 1.
			// Passing any extra argument fails the check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SyncImmediate");
			CameraFollow obj = (CameraFollow)LuaInterface.ToLua.CheckObject<CameraFollow>(L, 1);
			obj.SyncImmediate();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SyncRotation(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:SyncRotation");
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:SyncRotation");
			CameraFollow obj = (CameraFollow)LuaInterface.ToLua.CheckObject<CameraFollow>(L, 1);
			obj.SyncRotation();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CreateFocalPoint(System.IntPtr L)
	{
		try
		{
			// CreateFocalPoint has two C# overloads, so the stack size picks the overload instead
			// of a fixed count check. For example, cam:CreateFocalPoint() gives 1 and
			// cam:CreateFocalPoint(go) gives 2. This path records no profiler samples.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				CameraFollow obj = (CameraFollow)LuaInterface.ToLua.CheckObject<CameraFollow>(L, 1);
				obj.CreateFocalPoint();
				return 0;
			}
			else if (count == 2)
			{
				CameraFollow obj = (CameraFollow)LuaInterface.ToLua.CheckObject<CameraFollow>(L, 1);
				// The non-generic CheckObject validates that index 2 is a GameObject before the
				// cast.
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
				obj.CreateFocalPoint(arg0);
				return 0;
			}
			else
			{
				// Any other stack size, such as 3, raises a Lua error whose message names this
				// method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: CameraFollow.CreateFocalPoint");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearFocalPoint(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ClearFocalPoint");
			// Like the other parameterless methods, this accepts only the object, so the count
			// must be 1.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:ClearFocalPoint");
			CameraFollow obj = (CameraFollow)LuaInterface.ToLua.CheckObject<CameraFollow>(L, 1);
			obj.ClearFocalPoint();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int MoveToTarget(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:MoveToTarget");
			// MoveToTarget takes no arguments beyond the object.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:MoveToTarget");
			CameraFollow obj = (CameraFollow)LuaInterface.ToLua.CheckObject<CameraFollow>(L, 1);
			obj.MoveToTarget();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ChangeAngle(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:ChangeAngle");
			// ChangeAngle needs the object and one Vector2 value.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ToLuaProfile.AddProfileEndSample("l2c:ChangeAngle");
			CameraFollow obj = (CameraFollow)LuaInterface.ToLua.CheckObject<CameraFollow>(L, 1);
			// ToVector2 reads the Lua-side vector at index 2 into a UnityEngine.Vector2 passed by
			// value.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.ChangeAngle(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Bind(System.IntPtr L)
	{
		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:Bind");
			// Bind is static, so there is no object in slot 1; the GameObject itself sits there.
			// Scripts call it with a dot, as in CameraFollow.Bind(go), and one argument gives a
			// count of 1.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ToLuaProfile.AddProfileEndSample("l2c:Bind");
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			CameraFollow o = CameraFollow.Bind(arg0);
			// The cast to UnityEngine.Object selects ToLua's Push overload for Unity objects. The
			// returned component is Lua's single result.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetLimitRotationY(System.IntPtr L)
	{
		try
		{
			// The stack size chooses among three C# overloads. For example,
			// cam:SetLimitRotationY(true, -30, 60) leaves four values (object, bool, two numbers)
			// and takes the third branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				CameraFollow obj = (CameraFollow)LuaInterface.ToLua.CheckObject<CameraFollow>(L, 1);
				// luaL_checkboolean already returns a bool here, so it is assigned directly.
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				obj.SetLimitRotationY(arg0);
				return 0;
			}
			else if (count == 3)
			{
				CameraFollow obj = (CameraFollow)LuaInterface.ToLua.CheckObject<CameraFollow>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SetLimitRotationY(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				CameraFollow obj = (CameraFollow)LuaInterface.ToLua.CheckObject<CameraFollow>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.SetLimitRotationY(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Sizes other than 2, 3 or 4 match no overload and raise a Lua error naming the
				// method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: CameraFollow.SetLimitRotationY");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_TargetOffset(System.IntPtr L)
	{
		// o is declared before the try so the catch can pass whatever was read from index 1 to
		// toluaL_exception. That call uses it together with the message to report access on a nil
		// value.
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get CameraFollow.TargetOffset");
			// ToObject reads index 1 without a type check. If the value is not a CameraFollow, the
			// cast on the next line throws InvalidCastException, which the catch turns into a Lua
			// error.
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			UnityEngine.Vector3 ret = ((CameraFollow)o).TargetOffset;
			// The Vector3 result goes through ToLua.Push, so Lua sees a vector value rather than a
			// raw number.
			LuaInterface.ToLua.Push(L, ret);
			// The end sample is reached only on the success path; if an exception is thrown, this
			// line is skipped.
			ToLuaProfile.AddProfileEndSample("l2c:get CameraFollow.TargetOffset");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TargetOffset on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AllowRotation(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get CameraFollow.AllowRotation");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			bool ret = ((CameraFollow)o).AllowRotation;
			// The property value is pushed as a Lua boolean, giving the getter its single result.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get CameraFollow.AllowRotation");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AllowRotation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AllowXRotation(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get CameraFollow.AllowXRotation");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			bool ret = ((CameraFollow)o).AllowXRotation;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get CameraFollow.AllowXRotation");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AllowXRotation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AllowYRotation(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get CameraFollow.AllowYRotation");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			bool ret = ((CameraFollow)o).AllowYRotation;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get CameraFollow.AllowYRotation");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AllowYRotation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OriginAngle(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get CameraFollow.OriginAngle");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			// The Vector2 property is pushed through ToLua.Push as one Lua value.
			UnityEngine.Vector2 ret = ((CameraFollow)o).OriginAngle;
			LuaInterface.ToLua.Push(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get CameraFollow.OriginAngle");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OriginAngle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MaxDistance(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get CameraFollow.MaxDistance");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			float ret = ((CameraFollow)o).MaxDistance;
			// lua_pushnumber takes a double, so the float widens exactly. For example, 12.5f
			// arrives in Lua as 12.5.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get CameraFollow.MaxDistance");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxDistance on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ZoomSmoothing(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get CameraFollow.ZoomSmoothing");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			float ret = ((CameraFollow)o).ZoomSmoothing;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get CameraFollow.ZoomSmoothing");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ZoomSmoothing on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AutoRotationAngle(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get CameraFollow.AutoRotationAngle");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			float ret = ((CameraFollow)o).AutoRotationAngle;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get CameraFollow.AutoRotationAngle");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AutoRotationAngle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Target(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get CameraFollow.Target");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			UnityEngine.Transform ret = ((CameraFollow)o).Target;
			// The cast to UnityEngine.Object picks the Unity-object Push overload for the
			// Transform.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)ret);
			ToLuaProfile.AddProfileEndSample("l2c:get CameraFollow.Target");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Target on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Distance(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get CameraFollow.Distance");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			// The float Distance widens to a double when it is pushed as the getter's one result.
			float ret = ((CameraFollow)o).Distance;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get CameraFollow.Distance");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Distance on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AutoRotationSpeedX(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get CameraFollow.AutoRotationSpeedX");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			float ret = ((CameraFollow)o).AutoRotationSpeedX;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get CameraFollow.AutoRotationSpeedX");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AutoRotationSpeedX on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_FieldOfView(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get CameraFollow.FieldOfView");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			// FieldOfView is read at the moment of the call. This getter does not wait for a tween
			// started by DOFieldOfView to finish.
			float ret = ((CameraFollow)o).FieldOfView;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get CameraFollow.FieldOfView");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index FieldOfView on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AutoRotation(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:get CameraFollow.AutoRotation");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			bool ret = ((CameraFollow)o).AutoRotation;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			ToLuaProfile.AddProfileEndSample("l2c:get CameraFollow.AutoRotation");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AutoRotation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_TargetOffset(System.IntPtr L)
	{
		// A Lua assignment cam.TargetOffset = v places cam at index 1 and v at index 2. A setter
		// pushes nothing and returns 0.
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set CameraFollow TargetOffset");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			CameraFollow obj = (CameraFollow)o;
			// ToVector3 reads the Lua vector at index 2 and assigns it as a copy, since Vector3 is
			// a value type.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.TargetOffset = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set CameraFollow TargetOffset");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TargetOffset on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_AllowRotation(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set CameraFollow AllowRotation");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			CameraFollow obj = (CameraFollow)o;
			// Reads the new flag from index 2 in the same way as the other boolean setters.
			bool arg0 = System.Convert.ToBoolean(LuaInterface.LuaDLL.luaL_checkboolean(L, 2));
			obj.AllowRotation = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set CameraFollow AllowRotation");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AllowRotation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_AllowXRotation(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set CameraFollow AllowXRotation");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			CameraFollow obj = (CameraFollow)o;
			bool arg0 = System.Convert.ToBoolean(LuaInterface.LuaDLL.luaL_checkboolean(L, 2));
			obj.AllowXRotation = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set CameraFollow AllowXRotation");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AllowXRotation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_AllowYRotation(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set CameraFollow AllowYRotation");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			CameraFollow obj = (CameraFollow)o;
			bool arg0 = System.Convert.ToBoolean(LuaInterface.LuaDLL.luaL_checkboolean(L, 2));
			obj.AllowYRotation = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set CameraFollow AllowYRotation");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AllowYRotation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OriginAngle(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set CameraFollow OriginAngle");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			CameraFollow obj = (CameraFollow)o;
			// OriginAngle takes a two-component vector read with ToVector2.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.OriginAngle = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set CameraFollow OriginAngle");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OriginAngle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_MaxDistance(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set CameraFollow MaxDistance");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			CameraFollow obj = (CameraFollow)o;
			// The number is narrowed from double to float before assignment, so precision beyond
			// float is lost.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.MaxDistance = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set CameraFollow MaxDistance");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxDistance on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ZoomSmoothing(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set CameraFollow ZoomSmoothing");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			CameraFollow obj = (CameraFollow)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ZoomSmoothing = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set CameraFollow ZoomSmoothing");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ZoomSmoothing on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_AutoRotationAngle(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set CameraFollow AutoRotationAngle");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			CameraFollow obj = (CameraFollow)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.AutoRotationAngle = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set CameraFollow AutoRotationAngle");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AutoRotationAngle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Target(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set CameraFollow Target");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			CameraFollow obj = (CameraFollow)o;
			// Unlike the object at index 1, the new target at index 2 goes through
			// CheckObject<Transform>, which validates its type before assignment.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.Target = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set CameraFollow Target");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Target on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Distance(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set CameraFollow Distance");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			CameraFollow obj = (CameraFollow)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The narrowed float is stored directly. The callback itself applies no range check
			// against MaxDistance.
			obj.Distance = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set CameraFollow Distance");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Distance on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_AutoRotationSpeedX(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set CameraFollow AutoRotationSpeedX");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			CameraFollow obj = (CameraFollow)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// AutoRotationSpeedX follows the same read-narrow-assign steps as the other float
			// setters.
			obj.AutoRotationSpeedX = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set CameraFollow AutoRotationSpeedX");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AutoRotationSpeedX on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_FieldOfView(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set CameraFollow FieldOfView");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			CameraFollow obj = (CameraFollow)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Assigning the property changes the value directly; to change it over time, scripts
			// use DOFieldOfView.
			obj.FieldOfView = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set CameraFollow FieldOfView");
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index FieldOfView on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_AutoRotation(System.IntPtr L)
	{
		object o = null;

		try
		{
			ToLuaProfile.AddProfileBeginSample("l2c:set CameraFollow AutoRotation");
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.ToLua.IsNull(o);
			CameraFollow obj = (CameraFollow)o;
			// Setting AutoRotation stores the boolean read from index 2, with the same conversion
			// used in the other boolean setters.
			bool arg0 = System.Convert.ToBoolean(LuaInterface.LuaDLL.luaL_checkboolean(L, 2));
			obj.AutoRotation = arg0;
			ToLuaProfile.AddProfileEndSample("l2c:set CameraFollow AutoRotation");
			return 0;
		}
		catch (System.Exception e)
		{
			// The nil-value message names this property, so a Lua error from a failed set points
			// at AutoRotation.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AutoRotation on a nil value");
		}
	}
}
