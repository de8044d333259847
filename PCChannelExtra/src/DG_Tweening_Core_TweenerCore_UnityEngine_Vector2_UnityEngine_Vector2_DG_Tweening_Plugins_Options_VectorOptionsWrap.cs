/*
 * Exposes the public fields of DOTween's TweenerCore with Vector2 start and end values and
 * VectorOptions to Lua through the ToLua binding layer. Register declares the type, its Tweener
 * base and four field properties on a LuaState. After that, Lua reads and writes of those fields
 * are sent to the static get_ and set_ callbacks below. Each callback takes the tween from Lua
 * stack slot 1, and each setter also takes the new value from slot 2. Every callback wraps its
 * work in a profiler sample pair and passes any exception to LuaDLL.toluaL_exception.
 */
using System;
using LuaInterface;

public class DG_Tweening_Core_TweenerCore_UnityEngine_Vector2_UnityEngine_Vector2_DG_Tweening_Plugins_Options_VectorOptionsWrap
{
    /// <summary>
    /// Keep every RegFunction and RegVar call between BeginClass and EndClass, because they attach
    /// to the class that this pair opens and closes.
    /// </summary>
    public static void Register(LuaState L)
    {
        // Registers the closed generic type with DG.Tweening.Tweener as its Lua-side base. The
        // third argument is the name that Lua code sees; it is spelled out from the type arguments
        // because a generic type name cannot be a Lua identifier.
        L.BeginClass(typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>), typeof(DG.Tweening.Tweener), "TweenerCore_UnityEngine_Vector2_UnityEngine_Vector2_DG_Tweening_Plugins_Options_VectorOptions");
        // Routes Lua's __tostring metamethod to ToLua.op_ToString, so tostring(tween) in Lua gives
        // a string for the C# object.
        L.RegFunction("__tostring", ToLua.op_ToString);
        // Each RegVar pairs a field name with its two callbacks. For example, reading
        // tween.startValue in Lua calls get_startValue, and writing tween.startValue = v calls
        // set_startValue with v at stack slot 2.
        L.RegVar("startValue", get_startValue, set_startValue);
        L.RegVar("endValue", get_endValue, set_endValue);
        L.RegVar("getter", get_getter, set_getter);
        L.RegVar("setter", get_setter, set_setter);
        L.EndClass();
    }

    /// <summary>
    /// Lua getter for startValue: it pushes the field as a Vector2 and returns 1 to tell Lua that
    /// one result was pushed. The attribute marks the method as a callback from native code, which
    /// AOT platforms need.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_startValue(IntPtr L)
    {
        // o is declared outside the try so that the catch can pass on whatever object was read. It
        // is still null if ToObject itself failed.
        object o = null;

        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions>.startValue");
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            // A nil tween makes this field access throw NullReferenceException, and an object of
            // another type makes the cast throw InvalidCastException; both are handled by the
            // catch below.
            UnityEngine.Vector2 ret = ((DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)o).startValue;
            ToLua.Push(L, ret);
            ToLuaProfile.AddProfileEndSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions>.startValue");
            return 1;
        }
        catch (Exception e)
        {
            // The message names the field, so the Lua error shows which access failed. This
            // callback returns the result of toluaL_exception as its result count.
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index startValue on a nil value");
        }
    }

    /// <summary>
    /// Same steps as get_startValue, pushing endValue as one Vector2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_endValue(IntPtr L)
    {
        object o = null;

        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions>.endValue");
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            UnityEngine.Vector2 ret = ((DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)o).endValue;
            ToLua.Push(L, ret);
            ToLuaProfile.AddProfileEndSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions>.endValue");
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValue on a nil value");
        }
    }

    /// <summary>
    /// Pushes the DOGetter&lt;Vector2&gt; delegate that is stored on the tween as one result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_getter(IntPtr L)
    {
        object o = null;

        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions>.getter");
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> ret = ((DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)o).getter;
            ToLua.Push(L, ret);
            ToLuaProfile.AddProfileEndSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions>.getter");
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index getter on a nil value");
        }
    }

    /// <summary>
    /// Pushes the tween's DOSetter&lt;Vector2&gt; delegate, the same way get_getter does.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_setter(IntPtr L)
    {
        object o = null;

        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions>.setter");
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> ret = ((DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)o).setter;
            ToLua.Push(L, ret);
            ToLuaProfile.AddProfileEndSample("l2c:get DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions>.setter");
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index setter on a nil value");
        }
    }

    /// <summary>
    /// Assigns a Vector2 from slot 2 to startValue and returns 0, because nothing is pushed back to
    /// Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_startValue(IntPtr L)
    {
        object o = null;

        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions> startValue");
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)o;
            // The cast on the line above runs first, so a bad tween fails before slot 2 is
            // converted into a Vector2.
            UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
            obj.startValue = arg0;
            ToLuaProfile.AddProfileEndSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions> startValue");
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
            ToLuaProfile.AddProfileBeginSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions> endValue");
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)o;
            UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
            obj.endValue = arg0;
            ToLuaProfile.AddProfileEndSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions> endValue");
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index endValue on a nil value");
        }
    }

    /// <summary>
    /// Replaces the tween's getter with the delegate given at slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_getter(IntPtr L)
    {
        object o = null;

        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions> getter");
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)o;
            // CheckDelegate reads slot 2 as a DOGetter<Vector2>; the outer cast restates that
            // type.
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> arg0 = (DG.Tweening.Core.DOGetter<UnityEngine.Vector2>)ToLua.CheckDelegate<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>(L, 2);
            obj.getter = arg0;
            ToLuaProfile.AddProfileEndSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions> getter");
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index getter on a nil value");
        }
    }

    /// <summary>
    /// Replaces the tween's DOSetter&lt;Vector2&gt; from slot 2 in the same way that set_getter
    /// does.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_setter(IntPtr L)
    {
        object o = null;

        try
        {
            ToLuaProfile.AddProfileBeginSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions> setter");
            o = ToLua.ToObject(L, 1);
            ToLua.IsNull(o);
            DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)o;
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> arg0 = (DG.Tweening.Core.DOSetter<UnityEngine.Vector2>)ToLua.CheckDelegate<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>(L, 2);
            obj.setter = arg0;
            ToLuaProfile.AddProfileEndSample("l2c:set DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions> setter");
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index setter on a nil value");
        }
    }
}
