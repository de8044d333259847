using System;
using LuaInterface;
using Nirvana;
using Xunit;

public class LuaRuntimeTests
{
    [Fact]
    public void NirvanaWrapsRunFromLuaWithEnumsAndErrors()
    {
        using var L = new LuaState();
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
        Assert.Equal("bad argument #1 (string expected, got table)|no overload for method takes '0' arguments",
            L.GetFunction("errors", true).Invoke<string>());
    }
}
