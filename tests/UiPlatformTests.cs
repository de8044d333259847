/*
 * Drives UI, platform and Nirvana types through their Lua wraps: each test opens a LuaState with
 * NewLua and the Register methods it needs, hands objects in with Put, runs Lua, and reads results
 * back as strings with Eval or as objects with Lookup. Time-based behaviour is checked by stepping
 * EngineLoop, whose frames are 1/30 s. StartGame runs a full GameRoot, with a ProfileWindow under
 * a UILayer, for the restart and profiling tests. Static state such as QualityConfig listeners,
 * WebGLPlayerPrefs counters and the platform setting is reset around its use.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using EnhancedUI.EnhancedScroller;
using LuaInterface;
using Nirvana;
using SrpEngine.WebGL;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using static LuaTest;

// UI, platform and Nirvana classes driven from Lua through their wraps, registered as LuaBinder.Bind does.
public class UiPlatformTests
{
    [Fact]
    public void QualityLevelNotifiesListenersAndSwitchesControlledObjects()
    {
        EngineLoop.Reset();
        // Called first and last so listeners and the level left by other tests do not carry over.
        QualityConfig.OnGameStop();
        QualityConfig.QualityLevel = 0;
        var L = NewLua(Nirvana_QualityConfigWrap.Register, Nirvana_QualityControlActiveWrap.Register);
        var go = new GameObject("hd");
        go.SetActive(false);
        var control = go.AddComponent<QualityControlActive>();
        control.ActiveLevels.Add(0);
        // The object is activated only after level 0 is in ActiveLevels, so the control starts
        // with its list filled.
        go.SetActive(true);

        L.DoString(@"
            heard = 0
            node = QualityConfig.ListenQualityChanged(function() heard = heard + 1 end)
            QualityConfig.QualityLevel = 2");
        // Going from 0 to 2 notifies once and deactivates the object, since 2 is not in
        // ActiveLevels.
        Assert.Equal("1", Eval(L, "heard"));
        Assert.False(go.activeSelf);

        L.DoString("QualityConfig.QualityLevel = 2");
        // Setting the level it already has does not notify again.
        Assert.Equal("1", Eval(L, "heard"));
        L.DoString("QualityConfig.UnlistenQualtiy(node) QualityConfig.QualityLevel = 0");
        // After UnlistenQualtiy the change back to 0 goes unheard, yet the control still
        // reactivates the object.
        Assert.Equal("1", Eval(L, "heard"));
        Assert.True(go.activeSelf);

        var config = ScriptableObject.CreateInstance<QualityConfig>();
        config.Levels = new[] { new Nirvana.QualityLevel { Name = "high" }, new Nirvana.QualityLevel { Name = "low" } };
        Put(L, "config", config);
        // GetLevel accepts either a level name or an index.
        Assert.Same(config.Levels[1], Lookup(L, "config:GetLevel('low')"));
        Assert.Same(config.Levels[0], Lookup(L, "config:GetLevel(0)"));
        QualityConfig.OnGameStop();
        L.Dispose();
    }

    /// <summary>
    /// Wraps the expression in a global Lua function and invokes it, so the value comes back as a
    /// C# object rather than Eval's string; each call overwrites the global __get.
    /// </summary>
    static object Lookup(LuaState L, string expr)
    {
        L.DoString("function __get() return " + expr + " end");
        return L.GetFunction("__get").Invoke<object>();
    }

    [Fact]
    public void NameTableAddsUniqueNamesAndFindsWidgets()
    {
        var L = NewLua(Nirvana_UINameTableWrap.Register, Nirvana_UINameTable_BindPairWrap.Register);
        var table = new GameObject("overlay").AddComponent<UINameTable>();
        var btn = new GameObject("btn");
        Put(L, "t", table);
        Put(L, "btn", btn);
        // The second Add uses a name already present with another widget; it returns false and the
        // first widget stays bound.
        L.DoString("first = t:Add('CloseBtn', btn) again = t:Add('CloseBtn', t.gameObject)");
        Assert.Equal("true false", Eval(L, "tostring(first) .. ' ' .. tostring(again)"));
        Assert.Equal("1", Eval(L, "t:GetCount()"));
        Assert.Same(btn, Lookup(L, "t:GetBindPair(0).Widget"));
        Assert.Same(btn, table.Find("CloseBtn"));
        Assert.Null(table.Find("Missing"));
        L.Dispose();
    }

    [Fact]
    public void AudioItemPlaysPausesAndStopsThroughItsPool()
    {
        EngineLoop.Reset();
        var L = NewLua(Nirvana_AudioItemWrap.Register);
        var item = ScriptableObject.CreateInstance<AudioItem>();
        Put(L, "item", item);
        // An item with no sub-items reports itself not valid.
        Assert.Equal("false", Eval(L, "item:IsValid()"));

        var clip = new AudioClip { name = "hit", length = 1f };
        // subItems is private, so a single sub-item is set by reflection.
        typeof(AudioItem).GetField("subItems", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .SetValue(item, new[] { new AudioSubItem { Clip = clip, Volume = 0.5f } });
        var pool = new GameObject("pool").AddComponent<AudioSourcePool>();
        Put(L, "pool", pool);
        // Play takes an AudioSource from the pool's children and gives it the sub-item's clip and
        // volume.
        var controller = (IAudioController)Lookup(L, "item:Play(pool)");
        var source = pool.GetComponentInChildren<AudioSource>();
        Assert.True(controller.IsPlaying);
        Assert.Same(clip, source.clip);
        Assert.Equal(0.5f, source.volume);

        controller.Pause();
        Assert.False(controller.IsPlaying);
        controller.Resume();
        Assert.True(controller.IsPlaying);
        controller.Stop();
        Assert.False(source.isPlaying);
        // Stop both halts the source and deactivates its object.
        Assert.False(source.gameObject.activeSelf);
        // The stopped source is the one the next play takes.
        Lookup(L, "item:Play(pool)");
        Assert.True(source.isPlaying && source.gameObject.activeSelf);
        L.Dispose();
    }

    [Fact]
    public void EffectControlCallsWaiterAfterDuration()
    {
        EngineLoop.Reset();
        var L = NewLua(Nirvana_EffectControlWrap.Register);
        var effect = new GameObject("fx").AddComponent<EffectControl>();
        Put(L, "fx", effect);
        L.DoString("done = false fx.Duration = 0.1 fx:WaitFinsh(function() done = true end) fx:Play()");
        // Two frames at 1/30 s come to about 0.067 s, short of the 0.1 s duration; after ten more,
        // 0.4 s have passed and the waiter has run.
        EngineLoop.Run(2);
        Assert.Equal("false", Eval(L, "done"));
        EngineLoop.Run(10);
        Assert.Equal("true", Eval(L, "done"));
        L.Dispose();
    }

    [Fact]
    public void WebGLPlayerPrefsKeepsValuesAndCountsTheirSize()
    {
        // The counters are static, so they are zeroed before counting.
        WebGLPlayerPrefs.totalSize = 0;
        WebGLPlayerPrefs.totalTimes = 0;
        var L = NewLua(WebGLPlayerPrefsWrap.Register);
        L.DoString(@"
            WebGLPlayerPrefs.SetString('name', 'abc')
            WebGLPlayerPrefs.SetInt('lv', 12)
            WebGLPlayerPrefs.SetString('name', 'abcdef')");
        Assert.Equal("abcdef 12 0 dflt", Eval(L, "WebGLPlayerPrefs.GetString('name') .. ' ' .. WebGLPlayerPrefs.GetInt('lv') .. ' ' .. WebGLPlayerPrefs.GetInt('none') .. ' ' .. WebGLPlayerPrefs.GetString('none', 'dflt')"));
        // The totals fit key length plus value length over current entries: "name" with "abcdef"
        // is 10 and "lv" with "12" is 4, giving 14; deleting name leaves 4.
        Assert.Equal("3 14", Eval(L, "WebGLPlayerPrefs.totalTimes .. ' ' .. WebGLPlayerPrefs.totalSize"));
        L.DoString("WebGLPlayerPrefs.DeleteKey('name')");
        Assert.Equal("false 4", Eval(L, "tostring(WebGLPlayerPrefs.HasKey('name')) .. ' ' .. WebGLPlayerPrefs.totalSize"));
        L.Dispose();
    }

    [Fact]
    public void UtilU3dRequestsCallBackLuaAndStringHelpersHash()
    {
        EngineLoop.Reset();
        var listener = new HttpListener();
        // A local HttpListener on a random port answers one request with "pong" followed by the
        // request method.
        int port = new System.Random().Next(20000, 40000);
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Task.Run(() =>
        {
            var ctx = listener.GetContext();
            byte[] body = Encoding.UTF8.GetBytes("pong " + ctx.Request.HttpMethod);
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        });
        var L = NewLua(UtilU3dWrap.Register, StringUtilWrap.Register, MD52Wrap.Register, WebGLTouchWrap.Register);
        L.DoString("UtilU3d.RequestGet('http://127.0.0.1:" + port + "/ping', function(ok, text) got = tostring(ok) .. ' ' .. text end)");
        // The Lua callback only arrives as frames are stepped, so the loop polls for up to 500
        // frames with short sleeps while the background reply lands.
        for (int i = 0; i < 500 && Eval(L, "got") == "nil"; ++i)
        {
            EngineLoop.Step();
            System.Threading.Thread.Sleep(5);
        }
        listener.Stop();
        Assert.Equal("true pong GET", Eval(L, "got"));

        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Eval(L, "MD52.GetMD5('abc')"));
        Assert.Equal("你好 2", Eval(L, "StringUtil.FromBase64String('5L2g5aW9') .. ' ' .. StringUtil.GetCharacterCount('你好')"));
        L.DoString("UtilU3d.CacheData('k', 'v')");
        Assert.Equal("v", Eval(L, "UtilU3d.GetCacheData('k')"));

        // One Moved touch is read back through the wrap; SetTouches with no arguments then clears
        // them for later tests.
        Input.SetTouches(new Touch { phase = TouchPhase.Moved });
        Assert.Equal("1", Eval(L, "WebGLTouch.GetTouchCount()"));
        // The phase comes back from Lua as a number, so it is converted before the enum cast.
        Assert.Equal(TouchPhase.Moved, (TouchPhase)Convert.ToInt32(Lookup(L, "WebGLTouch.GetTouchPhase(0)")));
        Input.SetTouches();
        L.Dispose();
    }

    [Fact]
    public void DragEndsInDropCallbackWithTarget()
    {
        EngineLoop.Reset();
        var L = NewLua(UIDragWrap.Register);
        var item = new GameObject("item");
        var drag = item.AddComponent<UIDrag>();
        var slot = new GameObject("slot").AddComponent<UIDrag>();
        Put(L, "drag", drag);
        Put(L, "slot", slot);
        L.DoString(@"
            ended = false
            drag:ListenEndDragCallback(function() ended = true end)
            slot:ListenDropCallback(function(dragObj, dropObj) dropped = { dragObj, dropObj } end)");
        // The event system's order: begin and drag on the item, drop on the target, end on the item.
        var e = new PointerEventData(null) { delta = new Vector2(30, 40), pointerDrag = item };
        drag.OnBeginDrag(e);
        drag.OnDrag(e);
        // OnDrag moves the item by the event delta, from the origin to (30, 40, 0).
        Assert.Equal(new Vector3(30, 40, 0), item.transform.position);
        slot.OnDrop(e);
        drag.OnEndDrag(e);
        Assert.Same(item, Lookup(L, "dropped[1]"));
        Assert.Same(slot.gameObject, Lookup(L, "dropped[2]"));
        Assert.Equal("true", Eval(L, "ended"));
        // Once the drag ends the item is back at the origin.
        Assert.Equal(Vector3.zero, item.transform.position);

        // An item that may not be dragged drops nothing.
        L.DoString("dropped = nil drag:SetIsCanDrag(false)");
        slot.OnDrop(e);
        Assert.Equal("nil", Eval(L, "dropped"));
        L.Dispose();
    }

    [Fact]
    public void EventListenerCallsLuaDelegateOnPointerEvent()
    {
        var L = NewLua(Nirvana_EventTriggerListenerWrap.Register);
        var listener = new GameObject("btn").AddComponent<EventTriggerListener>();
        var e = new PointerEventData(null);
        Put(L, "l", listener);
        Put(L, "e", e);
        // OnDrag is called from Lua here and OnPointerClick from C# below; both reach the Lua
        // listeners with the same event object.
        L.DoString(@"
            clicks = 0
            l:AddPointerClickListener(function(data) clicks = clicks + 1 clicked = data end)
            l:AddDragListener(function(data) dragged = data end)
            l:OnDrag(e)");
        Assert.Same(e, Lookup(L, "dragged"));
        listener.OnPointerClick(e);
        Assert.Equal("1", Eval(L, "clicks"));
        Assert.Same(e, Lookup(L, "clicked"));
        L.Dispose();
    }

    [Fact]
    public void LoopScrollViewAnimatedMoveWrapsEachCrossedCellOnceAndEndsAtTheTarget()
    {
        EngineLoop.Reset();
        var go = new GameObject("loop");
        // Four child cells exist before LoopScrollView is added.
        for (int i = 0; i < 4; i++) new GameObject("cell" + i).transform.SetParent(go.transform);
        var view = go.AddComponent<LoopScrollView>();
        int flushes = 0;
        view.AddFlushListener((cell, index) => flushes++);
        // Ten frames at 1/30 s, about 0.33 s, outlast the 0.25 s move; one flush and cells 100
        // apart are the result.
        view.Move(1.5f, 0.25f);
        for (int i = 0; i < 10; i++) EngineLoop.Step();
        Assert.Equal(1, flushes);
        Assert.Equal(new[] { -50f, 50f, 150f, 250f }, view.goLinkedList.Select(c => c.transform.localPosition.x));
        // Moving back by one cell gives a second flush, and the cells land on the same positions.
        view.Move(-1f, 0.25f);
        for (int i = 0; i < 10; i++) EngineLoop.Step();
        Assert.Equal(2, flushes);
        Assert.Equal(new[] { -50f, 50f, 150f, 250f }, view.goLinkedList.Select(c => c.transform.localPosition.x));
    }

    [Fact]
    public void EmbedWebViewReportsANavigationOnceAfterRepeatedOpens()
    {
        EngineLoop.Reset();
        new GameObject("UILayer").transform.SetParent(new GameObject("GameRoot").transform);
        var L = NewLua(EmbedWebViewWrap.Register);
        L.DoString(@"n = 0 EmbedWebView.AddListener(function(url) n = n + 1 end)
            for i = 1, 3 do EmbedWebView.Open('news', 0, 0, 0, 0, 100, 100) end");
        EngineLoop.Step();
        // Three opens before the step are reported as a single navigation.
        Assert.Equal("1", Eval(L, "n"));
        L.DoString("EmbedWebView.Close()");
        L.Dispose();
    }

    // Starts GameRoot in the frame loop on a main.lua of its own, with the given settings lines.
    static void StartGame(string script, string settings, Action run)
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(Path.Combine(dir, "main.lua"), script);
        string file = Path.Combine(Application.streamingAssetsPath, "settings.txt");
        File.WriteAllText(file, "lua_dir=" + dir + "\n" + settings);
        try
        {
            EngineLoop.Reset();
            var root = new GameObject("GameRoot");
            // The ProfileWindow instance sits under UILayer, which is parented to GameRoot before
            // the GameRoot component is added.
            var window = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("prefabs/profilewindow/ProfileWindow"), new GameObject("UILayer").transform);
            window.name = "ProfileWindow";
            window.transform.parent.SetParent(root.transform);
            root.AddComponent<GameRoot>();
            run();
        }
        finally
        {
            // Reset runs in the finally so a failed assertion inside run still stops the game
            // before its files are deleted.
            EngineLoop.Reset();
            File.Delete(file);
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void FpsSamplerAfterRestartCallsTheNewRunsHandler()
    {
        StartGame(@"function Main()
            local s = GameRoot.Instance:GetFPSSampler()
            s.FPSEvent = s.FPSEvent + System.Action_int(function(n) fps = n end)
        end", "", () =>
        {
            // Five frames before Restart and forty after; fps is read from the restarted run's
            // LuaState, so "30" shows its own handler got the sample.
            EngineLoop.Run(5);
            GameRoot.Instance.Restart();
            EngineLoop.Run(40);
            Assert.Equal("30", Eval(GameRoot.Instance.LuaState, "fps"));
        });
    }

    [Fact]
    public void AutoLuaProfileRunsUntilTheScriptSaysItIsComplete()
    {
        // platSetting is static, so the finally turns autoLuaProfile back off for other tests.
        WebGLChannelAgent.platSetting.autoLuaProfile = true;
        try
        {
            StartGame(@"function StartLuaProfile(t) end
                function StopLuaProfile() return 'lua report' end
                function GetLuaProfileInfo() return '' end
                function CheckProfileIsNeedComplete() return done end", "profile_window=1", () =>
            {
                // The profile keeps running while CheckProfileIsNeedComplete returns nil; one step
                // after done is set it stops with StopLuaProfile's text as its only record.
                EngineLoop.Run(3);
                var profile = WebGLProfiles.GetProfile(WebGLProfileType.Lua);
                Assert.True(profile.isRunning);
                GameRoot.Instance.LuaState.DoString("done = true");
                EngineLoop.Step();
                Assert.False(profile.isRunning);
                Assert.Equal("lua report", profile.records.Single());
            });
        }
        finally { WebGLChannelAgent.platSetting.autoLuaProfile = false; }
    }
}
