/*
 * Each test resets EngineLoop and builds a Lua state with NewLua. The wraps it needs are nested in
 * modules that mirror their C# namespaces. The test then advances frames with Frames and reads
 * results back through Eval. Tweens, an EnhancedScroller fed by Lua delegates, and the WeChat ad
 * and game-club calls are covered this way. The audio test calls WebGLWXAudio from C# without Lua.
 */
using System;
using System.IO;
using System.Text;
using EnhancedUI.EnhancedScroller;
using LuaInterface;
using UnityEngine;
using Xunit;
using static LuaTest;

// Plugin-typed classes driven from Lua through their wraps, registered as LuaBinder.Bind does.
public class PluginTests
{
    /// <summary>
    /// Each step is one engine frame; the waits below count frames, not wall time.
    /// </summary>
    static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
            EngineLoop.Step();
    }

    [Fact]
    public void LuaTweenReachesItsEndOverFramesThenCallsBackAndAKilledOneStops()
    {
        EngineLoop.Reset();
        // Nested modules make Lua see DOTween as DG.Tweening.DOTween, matching its C# namespace.
        var L = NewLua(l =>
        {
            l.BeginModule("DG");
            l.BeginModule("Tweening");
            DG_Tweening_DOTweenWrap.Register(l);
            DG_Tweening_TweenWrap.Register(l);
            DG_Tweening_TweenerWrap.Register(l);
            l.BeginModule("Core");
            DG_Tweening_Core_TweenerCore_float_float_DG_Tweening_Plugins_Options_FloatOptionsWrap.Register(l);
            l.EndModule();
            l.EndModule();
            l.EndModule();
        });
        // To is given the end value 8, and endValue is then set to 6; the start value 2 comes from
        // the getter.
        L.DoString(@"
            value, done, killed = 2, 0, 0
            t = DG.Tweening.DOTween.To(function() return value end, function(v) value = v end, 8, 1)
            t.endValue = 6
            t:OnComplete(function() done = done + 1 end)
            k = DG.Tweening.DOTween.To(function() return 0 end, function(v) killed = v end, 10, 1)");
        Assert.Equal("2.0 6.0", Eval(L, "t.startValue .. ' ' .. t.endValue"));

        Frames(15);
        // After 15 frames the value is halfway from 2 to 6, compared to one decimal place, and
        // OnComplete has not fired yet.
        Assert.Equal(4.0, double.Parse(Eval(L, "value")), 1);
        Assert.Equal("0", Eval(L, "done"));
        // killedAt records the setter's last value at the kill, so later frames can show it did
        // not move.
        L.DoString("k:Kill() killedAt = killed");

        Frames(20);
        // 35 frames pass the 1-second duration: the value rests at the overridden end 6, and
        // OnComplete ran once.
        Assert.Equal("6.0 1", Eval(L, "value .. ' ' .. done"));
        Assert.Equal("true", Eval(L, "killed == killedAt and killed < 10"));
        L.Dispose();
    }

    [Fact]
    public void ScrollerShowsTheCellsLuaDescribesAndJumpsToOthers()
    {
        EngineLoop.Reset();
        var L = NewLua(l =>
        {
            ListViewDelegateWrap.Register(l);
            ListViewCellWrap.Register(l);
            l.BeginModule("EnhancedUI");
            l.BeginModule("EnhancedScroller");
            EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.Register(l);
            EnhancedUI_EnhancedScroller_EnhancedScrollerCellViewWrap.Register(l);
            l.BeginModule("EnhancedScroller");
            EnhancedUI_EnhancedScroller_EnhancedScroller_TweenTypeWrap.Register(l);
            l.EndModule();
            l.EndModule();
            l.EndModule();
        });
        L.DoString(@"
            cells, refreshed = {}, ''
            function add(c) cells[#cells + 1] = c end
            function count() return #cells end
            function size(i) return 100 end
            function view(scroller, dataIndex, cellIndex) return cells[dataIndex + 1] end
            function refresh(cell, i) refreshed = refreshed .. i .. ',' end");
        // DelegateTraits wraps a Lua function as the C# delegate type; one refresh delegate is
        // shared by all six cells.
        var refresh = (ListViewCell.RefreshCell)DelegateTraits<ListViewCell.RefreshCell>.Create(L.GetFunction("refresh"));
        for (int i = 0; i < 6; i++)
        {
            var cell = new GameObject("cell" + i).AddComponent<ListViewCell>();
            cell.refreshCell = refresh;
            L.GetFunction("add").Call(cell);
        }
        var go = new GameObject("list", typeof(RectTransform));
        ((RectTransform)go.transform).sizeDelta = new Vector2(300, 250);
        var scroller = go.AddComponent<EnhancedScroller>();
        // Lua's view adds 1 to dataIndex because its cells table is 1-based; size gives every cell
        // 100.
        scroller.Delegate = new ListViewDelegate
        {
            numberOfCellsDel = (ListViewDelegate.NumberOfCellsDelegate)DelegateTraits<ListViewDelegate.NumberOfCellsDelegate>.Create(L.GetFunction("count")),
            cellViewSizeDel = (ListViewDelegate.CellViewSizeDelegate)DelegateTraits<ListViewDelegate.CellViewSizeDelegate>.Create(L.GetFunction("size")),
            cellViewDel = (ListViewDelegate.CellViewDelegate)DelegateTraits<ListViewDelegate.CellViewDelegate>.Create(L.GetFunction("view")),
        };
        Put(L, "scroller", scroller);

        // Cells at 0, 110 and 220 reach into the 250 high view; the one at 330 does not.
        L.DoString("scroller.spacing = 10 scroller:ReloadData() scroller:RefreshActiveCellViews()");
        // cells[4] is data index 3, the first cell below the view.
        Assert.Equal("0,1,2, 2 false", Eval(L, "refreshed .. ' ' .. scroller.EndCellViewIndex .. ' ' .. tostring(cells[4].active)"));

        // Cell 3 with the spacing above it at the top: 320..570 shows cells 3 to 5.
        L.DoString("refreshed = '' scroller:JumpToDataIndex(3) scroller:RefreshActiveCellViews()");
        // cells[3] is data index 2, whose 220..320 span ends where the view now starts.
        Assert.Equal("3,4,5, 320.0 false", Eval(L, "refreshed .. ' ' .. scroller.ScrollPosition .. ' ' .. tostring(cells[3].active)"));

        // The true, tween type, 0.5 and callback arguments make this jump animate before calling
        // back.
        L.DoString("scroller:JumpToDataIndex(0, 0, 0, true, EnhancedUI.EnhancedScroller.EnhancedScroller.TweenType.linear, 0.5, function() jumped = true end)");
        Frames(5);
        Assert.Equal("nil", Eval(L, "jumped"));
        Frames(15);
        // After 20 frames the jump has finished: the position is 0 and data index 0 (cells[1]) is
        // active again.
        Assert.Equal("true 0.0 true", Eval(L, "tostring(jumped) .. ' ' .. scroller.ScrollPosition .. ' ' .. tostring(cells[1].active)"));
        L.Dispose();
    }

    [Fact]
    public void WeChatAdAndGameClubReportNothingShownOrOpenedOnThisBuild()
    {
        EngineLoop.Reset();
        var L = NewLua(l =>
        {
            WXRewardedVideoWrap.Register(l);
            WXGameClubWrap.Register(l);
        });
        // The ad is made with new, and Instance stays nil, as the check below shows.
        Put(L, "ad", new WXRewardedVideo());
        L.DoString(@"
            ad:LoadAd(function(ok) loaded = ok end)
            ad:ShowAd(function(ok) shown = ok end)
            btn = WXGameClub.CreateGameClubBtn(0, 0, 100, 40, false, 'club', '')
            WXGameClub.GetWeiXinGameClubDataAsync(function(ok, a, b) club = ok end)");
        Frames(3);
        // Within three frames nothing loads, shows or opens. No callback has set loaded, shown or
        // club, AdLoadSucc is false and the button id is 0.
        Assert.Equal("nil false nil nil 0 nil", Eval(L, "tostring(WXRewardedVideo.Instance) .. ' ' .. tostring(ad:AdLoadSucc()) .. ' ' .. tostring(loaded) .. ' ' .. tostring(shown) .. ' ' .. btn .. ' ' .. tostring(club)"));
        L.Dispose();
    }

    [Fact]
    public void WXAudioClipCallsBackOnceWhenItHasPlayedThroughAndAStoppedOneNever()
    {
        EngineLoop.Reset();
        // Half a second of 8 kHz, 8-bit mono WAV.
        string wav = Path.Combine(Path.GetTempPath(), "wx_clip.wav");
        using (var w = new BinaryWriter(File.Create(wav)))
        {
            // The RIFF size is the 36 header bytes after it plus the 4000 data bytes; 4000
            // one-byte samples at 8000 per second last half a second.
            w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + 4000); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
            w.Write(Encoding.ASCII.GetBytes("data")); w.Write(4000); w.Write(new byte[4000]);
        }
        int ended = 0;
        WebGLWXAudio.PlayAudioClip(wav, false, () => ended++);
        // The second clip is stopped at once; its callback adds 10, so any call from it would show
        // in ended.
        WebGLWXAudio.StopAudioClip(WebGLWXAudio.PlayAudioClip(wav, false, () => ended += 10));
        Frames(10);
        Assert.Equal(0, ended);
        Frames(40);
        // After 10 frames the clip is still playing. After 50, the first clip's callback has run
        // exactly once and the stopped clip's has not run.
        Assert.Equal(1, ended);
        WebGLWXAudio.OnGameStop();
    }
}
