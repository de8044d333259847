/*
 * Binds DOTween's TweenerCore for Vector3 values with a Vector3[] and Vector3ArrayOptions, so that
 * Lua scripts can read and replace its startValue, endValue, getter and setter fields. Register
 * declares the type on a LuaState. From then on, Lua field accesses go to the static callbacks,
 * which read the tween from stack slot 1 and, for writes, the new value from slot 2. The two value
 * types differ: startValue and endValue are Vector3 arrays, while getter and setter are typed on a
 * single Vector3. Every callback catches its exceptions and hands them to LuaDLL.toluaL_exception.
 */
using System;
using LuaInterface;

public class DG_Tweening_Core_TweenerCore_UnityEngine_Vector3_UnityEngine_Vector3s_DG_Tweening_Plugins_Options_Vector3ArrayOptionsWrap
{
    /// <summary>
    /// Must run on a LuaState before Lua code can index these fields by name. The registrations sit
    /// between BeginClass and EndClass so that they attach to this class.
    /// </summary>
    public static void Register(LuaState L)
    {
        // The Lua name writes the [] of Vector3[] as a trailing s, giving Vector3s, because
        // brackets cannot appear in a Lua identifier.
        L.BeginClass(typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions>), typeof(DG.Tweening.Tweener), "TweenerCore_UnityEngine_Vector3_UnityEngine_Vector3s_DG_Tweening_Plugins_Options_Vector3ArrayOptions");
        L.RegFunction("__tostring", ToLua.op_ToString);
        // startValue and endValue are exposed as read-write array fields. getter and setter below
        // use the same pairing of a get_ and a set_ callback.
        L.RegVar("startValue", get_startValue, set_startValue);
        L.RegVar("endValue", get_endValue, set_endValue);
        L.RegVar("getter", get_getter, set_getter);
        L.RegVar("setter", get_setter, set_setter);
        L.EndClass();
    }

    /// <summary>
    /// Pushes the tween's startValue array and returns 1 for one result. The attribute lets native
    /// code call this static method on AOT platforms.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_startValue(IntPtr L)
    {
        // o is kept outside the try so that the catch can report the object that was read, or null
        // if reading it failed.
        object o = null;

        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3[],DG.Tweening.Plugins.Options.Vector3ArrayOptions>.startValue");
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            // Arrays are reference types, so ret refers to the tween's own array, and no copy is
            // made before Push.
            UnityEngine.Vector3[] ret = ((DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions>)o).startValue;
            ToLua.Push(L, ret);
            ToLuaProfile.AddProfileEndSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3[],DG.Tweening.Plugins.Options.Vector3ArrayOptions>.startValue");
            return 1;
        }
        catch (Exception e)
        {
            // If slot 1 is nil or is not this tween type, the field read throws. This message and
            // o are then passed on, and the callback returns whatever toluaL_exception returns.
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index startValue on a nil value");
        }
    }

    /// <summary>
    /// Same steps as get_startValue, pushing the endValue array.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_endValue(IntPtr L)
    {
        object o = null;

        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3[],DG.Tweening.Plugins.Options.Vector3ArrayOptions>.endValue");
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            UnityEngine.Vector3[] ret = ((DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions>)o).endValue;
            ToLua.Push(L, ret);
            ToLuaProfile.AddProfileEndSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3[],DG.Tweening.Plugins.Options.Vector3ArrayOptions>.endValue");
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValue on a nil value");
        }
    }

    /// <summary>
    /// Pushes a DOGetter&lt;Vector3&gt;, which is typed on Vector3 rather than Vector3[] because it
    /// follows the first type argument.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_getter(IntPtr L)
    {
        object o = null;

        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3[],DG.Tweening.Plugins.Options.Vector3ArrayOptions>.getter");
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            // For example, startValue may hold a Vector3[] of three points, but this getter has
            // the type DOGetter<Vector3> and returns a single Vector3.
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> ret = ((DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions>)o).getter;
            ToLua.Push(L, ret);
            ToLuaProfile.AddProfileEndSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3[],DG.Tweening.Plugins.Options.Vector3ArrayOptions>.getter");
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index getter on a nil value");
        }
    }

    /// <summary>
    /// Pushes the DOSetter&lt;Vector3&gt; delegate, which takes one Vector3 and not an array.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_setter(IntPtr L)
    {
        object o = null;

        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3[],DG.Tweening.Plugins.Options.Vector3ArrayOptions>.setter");
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> ret = ((DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions>)o).setter;
            ToLua.Push(L, ret);
            ToLuaProfile.AddProfileEndSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3[],DG.Tweening.Plugins.Options.Vector3ArrayOptions>.setter");
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index setter on a nil value");
        }
    }

    /// <summary>
    /// Replaces startValue with an array read from slot 2 and returns 0, because no result is
    /// pushed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_startValue(IntPtr L)
    {
        object o = null;

        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3[],DG.Tweening.Plugins.Options.Vector3ArrayOptions> startValue");
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions>)o;
            // CheckStructArray<Vector3> reads slot 2 as a Vector3[].
            UnityEngine.Vector3[] arg0 = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
            // After this assignment the tween holds the same array reference as arg0.
            obj.startValue = arg0;
            ToLuaProfile.AddProfileEndSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3[],DG.Tweening.Plugins.Options.Vector3ArrayOptions> startValue");
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index startValue on a nil value");
        }
    }

    /// <summary>
    /// Same steps as set_startValue, writing endValue.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_endValue(IntPtr L)
    {
        object o = null;

        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3[],DG.Tweening.Plugins.Options.Vector3ArrayOptions> endValue");
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions>)o;
            UnityEngine.Vector3[] arg0 = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
            obj.endValue = arg0;
            ToLuaProfile.AddProfileEndSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3[],DG.Tweening.Plugins.Options.Vector3ArrayOptions> endValue");
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValue on a nil value");
        }
    }

    /// <summary>
    /// Takes a DOGetter&lt;Vector3&gt; from slot 2 and stores it as the tween's getter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_getter(IntPtr L)
    {
        object o = null;

        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3[],DG.Tweening.Plugins.Options.Vector3ArrayOptions> getter");
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions>)o;
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> arg0 = (DG.Tweening.Core.DOGetter<UnityEngine.Vector3>)ToLua.CheckDelegate<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>(L, 2);
            obj.getter = arg0;
            ToLuaProfile.AddProfileEndSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3[],DG.Tweening.Plugins.Options.Vector3ArrayOptions> getter");
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index getter on a nil value");
        }
    }

    /// <summary>
    /// Takes a DOSetter&lt;Vector3&gt; from slot 2, read through CheckDelegate, and stores it as
    /// the tween's setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_setter(IntPtr L)
    {
        object o = null;

        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3[],DG.Tweening.Plugins.Options.Vector3ArrayOptions> setter");
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions>)o;
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> arg0 = (DG.Tweening.Core.DOSetter<UnityEngine.Vector3>)ToLua.CheckDelegate<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>(L, 2);
            obj.setter = arg0;
            ToLuaProfile.AddProfileEndSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3[],DG.Tweening.Plugins.Options.Vector3ArrayOptions> setter");
            // Returns zero because a field write gives nothing back to Lua.
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index setter on a nil value");
        }
    }
}
