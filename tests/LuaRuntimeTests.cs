/*
 * Drives generated wraps from Lua and checks what comes back to C#. The first test registers the
 * WebView and CalendarUnit wraps by hand into the global module. It covers a static call, enum
 * conversion in both directions and the messages of wrong calls. The second test builds its state
 * with LuaTest.NewLua, passes objects in with Put and reads results with Eval.
 */
using System;
using LuaInterface;
using Nirvana;
using Xunit;

public class LuaRuntimeTests
{
    /// <summary>
    /// WebView.Open runs while the chunk loads, before any assertion, and is seen through
    /// Application's private static s_LastOpenedURL field, read by reflection.
    /// </summary>
    [Fact]
    public void NirvanaWrapsRunFromLuaWithEnumsAndErrors()
    {
        using var L = new LuaState();
        // A null module name puts WebView and CalendarUnit in the global table, so Lua names them
        // without a namespace.
        L.BeginModule(null);
        Nirvana_WebViewWrap.Register(L);
        Nirvana_LocalNotification_CalendarUnitWrap.Register(L);
        L.EndModule();
        L.DoString(@"
            WebView.Open('http://127.0.0.1/help')
            function roundtrip(n)
                local u = CalendarUnit.IntToEnum(n)
                assert(u == CalendarUnit.Hour and u ~= CalendarUnit.Day)
                return u
            end
            function name(u) return tostring(u) end
            function errors()
                local ok1, e1 = pcall(WebView.Open, {})
                local ok2, e2 = pcall(WebView.Open)
                assert(not ok1 and not ok2)
                return e1 .. '|' .. e2
            end");

        Assert.Equal("http://127.0.0.1/help", typeof(UnityEngine.Application).GetField("s_LastOpenedURL",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null));
        Assert.Equal(LocalNotification.CalendarUnit.Hour, L.GetFunction("roundtrip", true).Invoke<int, LocalNotification.CalendarUnit>(4));
        Assert.Equal("Week", L.GetFunction("name", true).Invoke<LocalNotification.CalendarUnit, string>(LocalNotification.CalendarUnit.Week));
        // pcall turns each failed call into false plus its message: first a table where a string
        // is wanted, then no argument at all.
        Assert.Equal("bad argument #1 (string expected, got table)|no overload for method takes '0' arguments",
            L.GetFunction("errors", true).Invoke<string>());
    }

    // typeof names a class to an engine wrap; a C# array from a project wrap reads by Length and
    // 0-based index, and an index past its end is a Lua error.
    [Fact]
    public void ScriptsReadArraysAndPassTypeof()
    {
        UnityEngine.EngineLoop.Reset();
        var go = new UnityEngine.GameObject("actor");
        go.AddComponent<UnityEngine.MeshRenderer>().sharedMaterial = new UnityEngine.Material((UnityEngine.Shader)null) { name = "skin" };
        using var L = LuaTest.NewLua(UnityEngine_GameObjectWrap.Register, UnityEngine_MeshRendererWrap.Register, MaterialMgrWrap.Register);
        LuaTest.Put(L, "go", go);
        LuaTest.Put(L, "mgr", MaterialMgr.Instance);
        L.DoString("mats = mgr:GetClonedMaterials(go:GetComponent(typeof(MeshRenderer)))");
        // One shared material gives a one-element array; reading mats[1] raises, so pcall's first
        // result is false.
        Assert.Equal("1 skin false", LuaTest.Eval(L, "mats.Length .. ' ' .. mats[0].name .. ' ' .. tostring(pcall(function() return mats[1] end))"));
        Assert.Equal("true nil", LuaTest.Eval(L, "tostring(typeof('UnityEngine.MeshRenderer') == typeof(MeshRenderer)) .. ' ' .. tostring(typeof('NoSuchType'))"));
        MaterialMgr.Instance.OnGameStop();
    }
}
