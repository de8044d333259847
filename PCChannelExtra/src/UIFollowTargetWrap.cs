/*
 * Binds UIFollowTarget, a MonoBehaviour, into Lua with one static helper and three read-write
 * properties: Target, Canvas and Camera. The helper is called without an instance. It takes a
 * world position, camera, canvas and rect transform and returns the Vector3 that the C# method
 * computes. Each property pair reads the component from stack index 1. The getter pushes the field
 * value, and the setter checks the incoming value at index 2 and assigns it. Getters return one
 * pushed value and setters none. Any exception becomes a Lua error through toluaL_exception, with
 * the object and a property-specific message.
 */
using System;
using LuaInterface;

public class UIFollowTargetWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UIFollowTarget), typeof(UnityEngine.MonoBehaviour), null);
        L.RegFunction("CalculateScreenPosition", new LuaCSFunction(CalculateScreenPosition));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.RegVar("Target", new LuaCSFunction(get_Target), new LuaCSFunction(set_Target));
        L.RegVar("Canvas", new LuaCSFunction(get_Canvas), new LuaCSFunction(set_Canvas));
        L.RegVar("Camera", new LuaCSFunction(get_Camera), new LuaCSFunction(set_Camera));
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CalculateScreenPosition(IntPtr L)
    {
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:CalculateScreenPosition");
            // CalculateScreenPosition is static, so all four values are real arguments with no
            // self. Lua calls it with dot syntax, as in
            // UIFollowTarget.CalculateScreenPosition(pos, cam, canvas, rect).
            ToLua.CheckArgsCount(L, 4);
            ToLuaProfile.AddProfileEndSample("l2c:CalculateScreenPosition");
            // ToVector3 reads the position at index 1. Indices 2 to 4 are type-checked, so a wrong
            // type raises an error before the calculation runs.
            UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 1);
            UnityEngine.Camera arg1 = (UnityEngine.Camera)ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
            UnityEngine.Canvas arg2 = (UnityEngine.Canvas)ToLua.CheckObject(L, 3, typeof(UnityEngine.Canvas));
            UnityEngine.RectTransform arg3 = (UnityEngine.RectTransform)ToLua.CheckObject(L, 4, typeof(UnityEngine.RectTransform));
            UnityEngine.Vector3 ret = UIFollowTarget.CalculateScreenPosition(arg0, arg1, arg2, arg3);
            // The Vector3 result goes back as a single Lua value, hence the return of 1.
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Target(IntPtr L)
    {
        object o = null;
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:get UIFollowTarget.Target");
            // Nothing checks the argument count here. Index 1 must hold the component, as a
            // property read like follow.Target supplies it.
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            UIFollowTarget obj = (UIFollowTarget)o;
            UnityEngine.Transform ret = obj.Target;
            // Target uses Push rather than PushSealed because a Transform can be a RectTransform
            // at runtime.
            ToLua.Push(L, ret);
            ToLuaProfile.AddProfileEndSample("l2c:get UIFollowTarget.Target");
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Target on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Canvas(IntPtr L)
    {
        object o = null;
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:get UIFollowTarget.Canvas");
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            UIFollowTarget obj = (UIFollowTarget)o;
            UnityEngine.Canvas ret = obj.Canvas;
            // Canvas is a sealed Unity class, so its runtime type always matches the declared one,
            // and PushSealed fits.
            ToLua.PushSealed(L, ret);
            ToLuaProfile.AddProfileEndSample("l2c:get UIFollowTarget.Canvas");
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Canvas on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Camera(IntPtr L)
    {
        object o = null;
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:get UIFollowTarget.Camera");
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            UIFollowTarget obj = (UIFollowTarget)o;
            UnityEngine.Camera ret = obj.Camera;
            // Camera is sealed as well, so it takes the same PushSealed path as Canvas.
            ToLua.PushSealed(L, ret);
            ToLuaProfile.AddProfileEndSample("l2c:get UIFollowTarget.Camera");
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Camera on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_Target(IntPtr L)
    {
        object o = null;
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:set UIFollowTarget Target");
            // The setter's stack layout puts the component at index 1 and the new value at index
            // 2, as in follow.Target = t.
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            UIFollowTarget obj = (UIFollowTarget)o;
            // The new value is type-checked before assignment. A wrong type leaves the current
            // Target unchanged and raises a Lua error.
            UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
            obj.Target = arg0;
            ToLuaProfile.AddProfileEndSample("l2c:set UIFollowTarget Target");
            return 0;
        }
        catch (Exception e)
        {
            // The message matches the getter's, so reads and writes report a nil object the same
            // way.
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Target on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_Canvas(IntPtr L)
    {
        object o = null;
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:set UIFollowTarget Canvas");
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            UIFollowTarget obj = (UIFollowTarget)o;
            // The Canvas and Camera setters use the Type-argument overload of CheckObject instead
            // of the generic one. Both reject a value of the wrong type before the field is
            // touched.
            UnityEngine.Canvas arg0 = (UnityEngine.Canvas)ToLua.CheckObject(L, 2, typeof(UnityEngine.Canvas));
            obj.Canvas = arg0;
            ToLuaProfile.AddProfileEndSample("l2c:set UIFollowTarget Canvas");
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Canvas on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_Camera(IntPtr L)
    {
        object o = null;
        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:set UIFollowTarget Camera");
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            UIFollowTarget obj = (UIFollowTarget)o;
            UnityEngine.Camera arg0 = (UnityEngine.Camera)ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
            obj.Camera = arg0;
            ToLuaProfile.AddProfileEndSample("l2c:set UIFollowTarget Camera");
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Camera on a nil value");
        }
    }
}
