using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Timeline;
using Xunit;
using static LuaTest;

// Gameplay classes of 001 driven from Lua through their wraps, registered as LuaBinder.Bind does.
public class GameplayTests
{
    static LuaState NewLua()
    {
        var L = new LuaState();
        L.BeginModule(null);
        MoveableObjectWrap.Register(L);
        ActorQingGongObjectWrap.Register(L);
        CameraFollowWrap.Register(L);
        CameraShakeWrap.Register(L);
        ClickManagerWrap.Register(L);
        ClickableObjectWrap.Register(L);
        ProjectileWrap.Register(L);
        FollowTargetWrap.Register(L);
        CGControllerWrap.Register(L);
        FPSSamplerWrap.Register(L);
        OverrideOrderGroupMgrWrap.Register(L);
        L.BeginModule("Nirvana");
        Nirvana_Singleton_OverrideOrderGroupMgrWrap.Register(L);
        L.EndModule();
        L.EndModule();
        return L;
    }

    static GameObject Ground(float top)
    {
        var go = new GameObject("ground");
        go.layer = GameLayers.Walkable;
        go.transform.position = new Vector3(0, top - 0.5f, 0);
        go.AddComponent<BoxCollider>().size = new Vector3(100, 1, 100);
        return go;
    }

    static void Near(Vector3 expected, Vector3 actual, float eps = 0.01f)
    {
        Assert.True((expected - actual).magnitude < eps, expected + " != " + actual);
    }

    [Fact]
    public void MoverWalksToLuaTargetOnTheGroundAndStopsAtBlockedCell()
    {
        EngineLoop.Reset();
        MoveableObject.SetGridFindWay(null);
        using var L = NewLua();
        Ground(1f);
        var mover = new GameObject("actor").AddComponent<MoveableObject>();
        Put(L, "mover", mover);
        L.DoString(@"calls = ''
            mover:SetMoveCallback(function(code) calls = calls .. code end)
            mover:MoveTo({x = 3, y = 0, z = 0}, 5)");
        EngineLoop.Run(100);
        Near(new Vector3(3, 1, 0), mover.transform.position);
        Assert.Equal("0", Eval(L, "calls"));

        // A 20x20 logic map from (-10, -10) whose column x = 5 is blocked.
        var cells = new byte[400];
        for (int i = 0; i < cells.Length; i++)
            cells[i] = (byte)(i % 20 == 15 ? 0 : 1);
        Put(L, "grid", new GridFindWay(cells));
        L.DoString("MoveableObject.SetGridFindWay(grid) MoveableObject.SetLogicMap(-10, -10, 20, 20) mover:MoveTo(8, 0, 0, 5)");
        EngineLoop.Run(100);
        Assert.Equal("01", Eval(L, "calls"));
        Assert.InRange(mover.transform.position.x, 4.8f, 5f);
        Assert.Equal("true", Eval(L, "mover:IsWalkable()"));
        Assert.Equal("1", Eval(L, "mover.gridType"));
        MoveableObject.SetGridFindWay(null);
        EngineLoop.Reset();
    }

    [Fact]
    public void QingGongJumpRisesItsHeightAndLandsOnTheGround()
    {
        EngineLoop.Reset();
        using var L = NewLua();
        Ground(1f);
        var mover = new GameObject("actor").AddComponent<MoveableObject>();
        var q = ScriptableObject.CreateInstance<ActorQingGongObject>();
        q.Time = 1f;
        q.Height = 2f;
        Put(L, "mover", mover);
        Put(L, "q", q);
        EngineLoop.Step();
        float top = 0;
        EngineLoop.BeforeUpdate += () => top = Mathf.Max(top, mover.transform.position.y);
        L.DoString(@"states = ''
            mover:SetStateChangeCallBack(function(s) states = states .. tostring(s) .. ',' end)
            mover.JumpHorizonSpeed = 0
            mover:Jump(q)
            onGround = mover.IsOnGround");
        Assert.Equal("false", Eval(L, "onGround"));
        EngineLoop.Run(100);
        Assert.InRange(top, 2.9f, 3.01f);
        Near(new Vector3(0, 1, 0), mover.transform.position);
        Assert.Equal("true", Eval(L, "mover.IsOnGround"));
        Assert.Equal(3, Eval(L, "states").Split(',', System.StringSplitOptions.RemoveEmptyEntries).Length);
        EngineLoop.Reset();
    }

    [Fact]
    public void CameraFollowKeepsItsOffsetAndShakeReturnsToRest()
    {
        EngineLoop.Reset();
        using var L = NewLua();
        var rig = new GameObject("rig");
        var target = new GameObject("target").transform;
        Put(L, "rig", rig);
        Put(L, "target", target);
        L.DoString("follow = CameraFollow.Bind(rig) follow.Target = target follow.Distance = 5");
        EngineLoop.Run(200);
        Vector3 offset = rig.transform.position - target.position;
        Assert.InRange(offset.magnitude, 4.99f, 5.01f);
        target.position += new Vector3(10, 0, 4);
        EngineLoop.Run(300);
        Near(offset, rig.transform.position - target.position, 0.05f);

        var cam = new GameObject("cam").AddComponent<CameraShake>();
        Vector3 rest = cam.transform.position;
        L.DoString(@"done = false
            CameraShake.Shake(3, {x = 0, y = 1, z = 0}, {x = 1, y = 1, z = 1}, 0.5, 4, 0.2, 0.1, true, function() done = true end)");
        EngineLoop.Run(5);
        Assert.NotEqual(rest, cam.transform.position);
        EngineLoop.Run(40);
        Assert.Equal("true", Eval(L, "done"));
        Near(rest, cam.transform.position, 1e-4f);
        EngineLoop.Reset();
    }

    [Fact]
    public void ClickReachesClickableObjectOrGroundListener()
    {
        EngineLoop.Reset();
        using var L = NewLua();
        Ground(0f);
        var camGo = new GameObject("camera");
        camGo.tag = "MainCamera";
        var cam = camGo.AddComponent<Camera>();
        camGo.transform.position = new Vector3(0, 20, 0);
        camGo.transform.rotation = Quaternion.Euler(90, 0, 0);
        var box = new GameObject("box");
        box.transform.position = new Vector3(0, 0.5f, 0);
        box.AddComponent<BoxCollider>();
        var clickable = box.AddComponent<ClickableObject>();
        new GameObject("clicks").AddComponent<ClickManager>();
        Put(L, "clickable", clickable);
        L.DoString(@"clicked, ground = 0, nil
            clickable:SetClickListener(function() clicked = clicked + 1 end)
            ClickManager.Instance:ListenClickGround(function(p) ground = p end)");

        Input.SetMouse(cam.WorldToScreenPoint(box.transform.position), 0);
        EngineLoop.Step();
        Input.SetMouse(cam.WorldToScreenPoint(new Vector3(4, 0, 3)), 0);
        EngineLoop.Step();
        Input.SetMouse(Vector3.zero, -1);
        Assert.Equal("1", Eval(L, "clicked"));
        Assert.Equal("4 3", Eval(L, "string.format('%.0f %.0f', ground.x, ground.z)"));
        EngineLoop.Reset();
    }

    [Fact]
    public void ProjectileAndFollowerReachTheirTargetsAndReport()
    {
        EngineLoop.Reset();
        using var L = NewLua();
        var target = new GameObject("target").transform;
        target.position = new Vector3(6, 0, 0);
        var projectile = new GameObject("arrow").AddComponent<Projectile>();
        var follower = new GameObject("pet").AddComponent<FollowTarget>();
        Put(L, "projectile", projectile);
        Put(L, "follower", follower);
        Put(L, "target", target);
        L.DoString(@"log = ''
            projectile:Play({x = 0, y = 0, z = 0}, target, 5, function() log = log .. 'hit,' end, function() log = log .. 'done,' end)
            follower:Follow(target, function() log = log .. 'followed,' end)");
        EngineLoop.Step();
        Assert.Equal("", Eval(L, "log"));
        EngineLoop.Run(100);
        Assert.Equal("hit,done,followed,", Eval(L, "log"));
        Assert.Equal(5, projectile.gameObject.layer);
        Near(target.position, projectile.transform.position);
        Near(target.position, follower.transform.position);
        EngineLoop.Reset();
    }

    [Fact]
    public void CutscenePlaysFrameOperasAndEndsAtItsSpeed()
    {
        EngineLoop.Reset();
        using var L = NewLua();
        var go = new GameObject("cg");
        var director = go.AddComponent<PlayableDirector>();
        var timeline = ScriptableObject.CreateInstance<TimelineAsset>();
        var track = timeline.CreateTrack<TrackAsset>(null, "Hero");
        director.playableAsset = timeline;
        director.duration = 2;
        var cg = go.AddComponent<CGController>();
        cg.frameOperaList.Add(new CGController.FrameOpera { time = 0.5, index = 3 });
        var actor = new GameObject("hero");
        Put(L, "cg", cg);
        Put(L, "actor", actor);
        L.DoString(@"log = ''
            bound = tostring(cg:AddActor(actor, 'Hero')) .. tostring(cg:AddActor(actor, 'Nobody'))
            cg:SetTrackMute('Hero', true)
            cg:AddFrameOperaCallBack(function(t, i) log = log .. string.format('%g:%d,', t, i) end)
            cg:SetPlayEndCallback(function() log = log .. 'end' end)
            cg:SetTimeLineSpeed(2)
            cg:Play()");
        Assert.Equal("truefalse", Eval(L, "bound"));
        Assert.Same(actor, director.GetGenericBinding(track));
        Assert.True(track.muted);
        EngineLoop.Run((int)(0.9f / Time.deltaTime));
        Assert.Equal("0.5:3,", Eval(L, "log"));
        EngineLoop.Run((int)(0.2f / Time.deltaTime) + 1);
        Assert.Equal("0.5:3,end", Eval(L, "log"));
        Assert.Equal(PlayState.Paused, director.state);
        EngineLoop.Reset();
    }

    [Fact]
    public void OrderGroupGivesNodesOrdersAboveRootCanvasInTreeOrder()
    {
        EngineLoop.Reset();
        using var L = NewLua();
        var root = new GameObject("root").AddComponent<Canvas>();
        root.sortingOrder = 10;
        var canvases = new List<Canvas>();
        for (int i = 0; i < 2; i++)
        {
            var node = new GameObject("node" + i);
            node.transform.SetParent(root.transform);
            canvases.Add(node.AddComponent<Canvas>());
        }
        canvases[1].gameObject.AddComponent<UIOverrideOrder>();
        canvases[0].gameObject.AddComponent<UIOverrideOrder>();
        L.DoString("mgr = Nirvana.Singleton_OverrideOrderGroupMgr.Instance mgr:Update()");
        Assert.Equal(new[] { 11, 12 }, new[] { canvases[0].sortingOrder, canvases[1].sortingOrder });
        Assert.True(canvases[0].overrideSorting);
        L.DoString("mgr:OnGameStop()");
        EngineLoop.Reset();
    }
}
