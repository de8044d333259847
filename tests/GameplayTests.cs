/*
 * Tests drive gameplay components through their Lua wraps and a frame-stepped engine loop,
 * checking movement, jumps, camera follow and shake, clicks, projectiles, cutscenes, canvas sort
 * orders, and assets loaded from folder bundles. A typical test resets EngineLoop, builds
 * GameObjects, hands them to Lua with Put, runs script with DoString, advances frames with Step or
 * Run, and reads Lua globals back as strings with Eval. NewLua builds a Lua state with all the
 * wraps registered, and Ground supplies a walkable floor. Bundle writes a temporary asset folder
 * and points the string pool and WebGLDatabase at it, and Create loads a prefab from that folder.
 * EngineLoop is static and shared, so most tests reset it at both start and end.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LuaInterface;
using SrpEngine.WebGL;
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
        // The wraps are registered inside the outer module opened with null, so Lua sees them as
        // globals such as MoveableObject or CameraShake. The nested Nirvana module makes the
        // singleton reachable as Nirvana.Singleton_OverrideOrderGroupMgr, the name the order-group
        // test uses. Each BeginModule is closed by its own EndModule, innermost first.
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
        // The box is one unit tall and centred at top - 0.5, so its upper face is at exactly top.
        // For example, Ground(1f) puts the surface at y = 1, which is where the movers are
        // expected to stand.
        var go = new GameObject("ground");
        go.layer = GameLayers.Walkable;
        go.transform.position = new Vector3(0, top - 0.5f, 0);
        go.AddComponent<BoxCollider>().size = new Vector3(100, 1, 100);
        return go;
    }

    static void Near(Vector3 expected, Vector3 actual, float eps = 0.01f)
    {
        // The check uses distance, not per-axis comparison, and the failure message prints both
        // vectors.
        Assert.True((expected - actual).magnitude < eps, expected + " != " + actual);
    }

    [Fact]
    public void MoverWalksToLuaTargetOnTheGroundAndStopsAtBlockedCell()
    {
        EngineLoop.Reset();
        // The grid path finder is static on MoveableObject, so it is cleared here before the first
        // move, and cleared again at the end so no later test walks on this test's grid.
        MoveableObject.SetGridFindWay(null);
        using var L = NewLua();
        Ground(1f);
        var mover = new GameObject("actor").AddComponent<MoveableObject>();
        Put(L, "mover", mover);
        // The move callback appends each code it receives to calls. After the first move, calls is
        // "0", and the second move must add exactly one more code.
        L.DoString(@"calls = ''
            mover:SetMoveCallback(function(code) calls = calls .. code end)
            mover:MoveTo({x = 3, y = 0, z = 0}, 5)");
        EngineLoop.Run(100);
        // The target is at y = 0, but the mover ends on the ground surface at y = 1.
        Near(new Vector3(3, 1, 0), mover.transform.position);
        Assert.Equal("0", Eval(L, "calls"));

        // A 20x20 logic map from (-10, -10) whose column x = 5 is blocked.
        var cells = new byte[400];
        // Index i % 20 is the column, and column 15 of a map that starts at x = -10 lies at x =
        // -10 + 15 = 5. The mover heading for x = 8 therefore has to stop just short of 5, between
        // 4.8 and 5.
        for (int i = 0; i < cells.Length; i++)
            cells[i] = (byte)(i % 20 == 15 ? 0 : 1);
        Put(L, "grid", new GridFindWay(cells));
        // This call uses the overload with separate x, y, z numbers, while the first move passed a
        // table.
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
        // One frame is stepped before the height hook is attached and before the jump begins, so
        // top records only the heights reached from the ground upward.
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
        // The mover stands at y = 1 and Height is 2, so the peak should come near 3.
        Assert.InRange(top, 2.9f, 3.01f);
        Near(new Vector3(0, 1, 0), mover.transform.position);
        Assert.Equal("true", Eval(L, "mover.IsOnGround"));
        // Each state change appends its value and a comma, so after the jump and landing exactly
        // three state changes must have been reported.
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
        // CameraFollow.Bind is given the rig GameObject, and the returned follower is then
        // configured from Lua.
        L.DoString("follow = CameraFollow.Bind(rig) follow.Target = target follow.Distance = 5");
        EngineLoop.Run(200);
        Vector3 offset = rig.transform.position - target.position;
        Assert.InRange(offset.magnitude, 4.99f, 5.01f);
        target.position += new Vector3(10, 0, 4);
        EngineLoop.Run(300);
        // After the target jumps by (10, 0, 4), the rig must settle back to the same offset it had
        // before, within 0.05.
        Near(offset, rig.transform.position - target.position, 0.05f);

        var cam = new GameObject("cam").AddComponent<CameraShake>();
        Vector3 rest = cam.transform.position;
        L.DoString(@"done = false
            CameraShake.Shake(3, {x = 0, y = 1, z = 0}, {x = 1, y = 1, z = 1}, 0.5, 4, 0.2, 0.1, true, function() done = true end)");
        // After 5 frames the camera must have left its rest position, and after 40 more the
        // completion callback must have fired with the camera back at rest.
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
        // The camera sits 20 units up, and Euler 90 about X points it straight down. Screen points
        // taken from WorldToScreenPoint therefore map back onto the ground plane at y = 0.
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

        // The first frame presses button 0 over the box, which should reach the clickable's
        // listener. The second frame presses over the empty ground at (4, 0, 3), which should
        // reach the ground listener with that point.
        Input.SetMouse(cam.WorldToScreenPoint(box.transform.position), 0);
        EngineLoop.Step();
        Input.SetMouse(cam.WorldToScreenPoint(new Vector3(4, 0, 3)), 0);
        EngineLoop.Step();
        // Button -1 is set after the two clicked frames, so no press remains for any further
        // frame.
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
        // Callbacks must not run within the first frame. The projectile covers 6 units at speed 5,
        // which takes about 1.2 s, and the 100-frame run is expected to outlast it.
        EngineLoop.Step();
        Assert.Equal("", Eval(L, "log"));
        EngineLoop.Run(100);
        // The expected order is hit, then done, then followed.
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
        // A 2 s timeline played at speed 2 lasts 1 s of game time, and the frame opera at timeline
        // time 0.5 is reached after 0.25 s.
        timeline.fixedDuration = 2;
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
        // After 0.9 s only the opera has fired. After a further 0.2 s plus one frame, play time
        // has passed 1 s, so the end callback has run and the director is paused.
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
        // The components are added in reverse order to show that orders follow tree order, not the
        // order the components were added. With the root at 10, node0 gets 11 and node1 gets 12.
        canvases[1].gameObject.AddComponent<UIOverrideOrder>();
        canvases[0].gameObject.AddComponent<UIOverrideOrder>();
        L.DoString("mgr = Nirvana.Singleton_OverrideOrderGroupMgr.Instance mgr:Update()");
        Assert.Equal(new[] { 11, 12 }, new[] { canvases[0].sortingOrder, canvases[1].sortingOrder });
        Assert.True(canvases[0].overrideSorting);
        L.DoString("mgr:OnGameStop()");
        EngineLoop.Reset();
    }

    // A bundle folder of made-up assets ('' quotes JSON); guid strings 0.. name its materials and mesh.
    static string Bundle(params (string name, string text)[] files)
    {
        // A fresh GUID in the folder name gives every call its own directory, so tests never share
        // asset files.
        var dir = Path.Combine(Path.GetTempPath(), "bundle-" + System.Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // These five names are written as empty files alongside the given files. strings.asset
        // then lists them, so string-pool ids 0 to 4 refer to them in this order: 0 pbr.mat, 1
        // ui.mat, 2 cloth_pbr.mat, 3 cloth_ui.mat, 4 cloth.mesh.
        var guids = new[] { "pbr.mat", "ui.mat", "cloth_pbr.mat", "cloth_ui.mat", "cloth.mesh" };
        foreach (var f in files.Concat(guids.Select(g => (g, ""))))
            File.WriteAllText(Path.Combine(dir, f.Item1), f.Item2.Replace('\'', '"'));
        File.WriteAllText(Path.Combine(dir, "strings.asset"), "{\"strings\": [\"" + string.Join("\", \"", guids) + "\"]}");
        StringPool.ReadDataInSo((WebGLStringPoolSetting)AssetBundle.LoadFromFile(dir).LoadAsset("strings", typeof(WebGLStringPoolSetting)));
        // Each line of the database file maps a name to this folder and the asset's file name,
        // separated by tabs.
        File.WriteAllLines(Path.Combine(Application.streamingAssetsPath, "WebGLDatabase.txt"), guids.Select(g => g + "\t" + dir + "\t" + g));
        // The static paths field of WebGLDatabase is set to null through reflection after the new
        // table has been written.
        typeof(WebGLDatabase).GetField("paths", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        return dir;
    }

    // An actor whose body and weapon take materials 0 (pbr) and 1 (ui), with bones Root/Spine.
    const string Hero = @"{'components': [{'type': 'MaterialAttach'}, {'type': 'MeshAttach'}, {'type': 'ChangeSkin'},
        {'type': 'ActorRender', 'materialAttach': {'$ref': ''}, 'meshAttach': {'$ref': ''}, 'renderList': [
            {'renderer': {'$ref': 'Hero_Body'}, 'pbrMaterialId': 0, 'uiMaterialId': 1}, {'renderer': {'$ref': 'Weapon'}, 'pbrMaterialId': 0, 'uiMaterialId': 1}]}],
        'children': [{'name': 'Root', 'children': [{'name': 'Spine'}]},
            {'name': 'Hero_Body', 'components': [{'type': 'UnityEngine.SkinnedMeshRenderer', 'sharedMaterials': [{'$asset': 'ui.mat'}]}]},
            {'name': 'Weapon', 'components': [{'type': 'UnityEngine.MeshRenderer'}]}]}";

    static T Create<T>(string dir, string prefab) where T : Component
    {
        GameObject made = null;
        // Loading finishes through the callback, and two frames are run for it to fire. If the
        // callback has not fired by then, made is still null and GetComponent fails.
        GameObjects.Create(dir, prefab, true, (id, go) => made = go, WebGLLoadUtility.LoadPriority.High, null);
        EngineLoop.Run(2);
        return made.GetComponent<T>();
    }

    [Fact]
    public void ActorPrefabFromABundleSwitchesBothRenderersMaterials()
    {
        EngineLoop.Reset();
        var actor = Create<ActorRender>(Bundle(("hero.prefab", Hero)), "hero");
        var renderers = actor.GetRenderers();
        Assert.Equal(new[] { "pbr", "pbr" }, renderers.Select(r => r.sharedMaterial.name));
        actor.SetMaterialQuality(ChangeSkin.MATERIAL_QUALITY_UI);
        Assert.Equal(new[] { "ui", "ui" }, renderers.Select(r => r.sharedMaterial.name));
        actor.SetIsGray(true);
        Assert.All(renderers, r => Assert.True(r.sharedMaterial.IsKeywordEnabled("NormalGray")));
        // Two frames into the fade, alpha must already be below full but not under 0.5.
        actor.PlayFadeEffect(false, 0.5f, null);
        EngineLoop.Run(2);
        Assert.All(renderers, r => Assert.InRange(r.sharedMaterial.GetColor("_Color").a, 0.5f, 0.99f));
    }

    [Fact]
    public void ChangeSkinPartPrefabGivesTheBodyItsMeshMaterialsAndBones()
    {
        EngineLoop.Reset();
        // The cloth's mesh uses string id 4 (cloth.mesh) and its pbr material uses id 2
        // (cloth_pbr). Its Cloth_Body bones point at the cloth's own Spine.
        var dir = Bundle(("hero.prefab", Hero), ("cloth.prefab", @"{'components': [{'type': 'MeshAttach', 'meshs': [{'renderer': {'$ref': 'Cloth_Body'}, 'guidStrId': 4}]},
            {'type': 'ActorRender', 'meshAttach': {'$ref': ''}, 'renderList': [{'renderer': {'$ref': 'Cloth_Body'}, 'pbrMaterialId': 2, 'uiMaterialId': 3}]}],
            'children': [{'name': 'Spine'}, {'name': 'Cloth_Body', 'components': [{'type': 'UnityEngine.SkinnedMeshRenderer', 'bones': [{'$ref': 'Spine'}]}]}]}"));
        var hero = Create<ActorRender>(dir, "hero");
        var cloth = Create<ActorRender>(dir, "cloth");
        hero.SetUseMeshLODLevel(0);
        // ChangeSkinBones.Upate is hooked into BeforeUpdate because the change runs
        // asynchronously, and the three frames run below advance it.
        EngineLoop.BeforeUpdate += ChangeSkinBones.Upate;
        ChangeSkinBones.ChangeSkinAllPartAsync(hero.GetComponent<ChangeSkin>(), cloth, null, null, 7, 0, 0);
        EngineLoop.Run(3);
        var body = (SkinnedMeshRenderer)hero.GetRenderers()[0];
        Assert.Equal("cloth", body.sharedMesh.name);
        Assert.Equal("cloth_pbr", body.sharedMaterial.name);
        // After the change, the body's first bone must be the hero's own Root/Spine rather than
        // the cloth's Spine.
        Assert.Same(hero.transform.Find("Root/Spine"), body.bones[0]);
        EngineLoop.Reset();
    }

    [Fact]
    public void AudioItemAndQingGongAssetsFromABundlePlayAndJump()
    {
        EngineLoop.Reset();
        var dir = Bundle(("hit.asset", "{'subItems': [{'Clip': {'$asset': 'hit.wav'}}]}"), ("jump.asset", "{'Height': 3}"));
        var wav = new byte[44];
        // In the WAV header layout, offset 28 holds the byte rate and offset 40 holds the data
        // size. 4000 bytes at 8000 bytes per second last 0.5 s, so the sound must still be playing
        // at first and must have stopped after the 0.6 s run.
        System.Text.Encoding.ASCII.GetBytes("RIFF    WAVE").CopyTo(wav, 0);
        System.BitConverter.GetBytes(8000).CopyTo(wav, 28);
        System.BitConverter.GetBytes(4000).CopyTo(wav, 40);
        File.WriteAllBytes(Path.Combine(dir, "hit.wav"), wav);
        Object item = null, jump = null;
        AssetLoadPools.LoadAsset(dir, "hit.asset", typeof(Nirvana.AudioItem), (id, a) => item = a, WebGLLoadUtility.LoadPriority.High);
        AssetLoadPools.LoadAsset(dir, "jump.asset", typeof(ActorQingGongObject), (id, a) => jump = a, WebGLLoadUtility.LoadPriority.High);
        EngineLoop.Run(2);
        var sound = ((Nirvana.AudioItem)item).Play(new GameObject("pool").AddComponent<Nirvana.AudioSourcePool>());
        Assert.True(sound.IsPlaying);
        EngineLoop.Run((int)(0.6f / Time.deltaTime));
        Assert.False(sound.IsPlaying);

        // The loaded jump asset sets Height to 3. From ground at y = 0, the peak must therefore
        // come near 3.
        Ground(0f);
        var mover = new GameObject("actor").AddComponent<MoveableObject>();
        EngineLoop.Step();
        float top = 0;
        EngineLoop.BeforeUpdate += () => top = Mathf.Max(top, mover.transform.position.y);
        mover.Jump((ActorQingGongObject)jump);
        EngineLoop.Run(100);
        Assert.InRange(top, 2.9f, 3.01f);
        EngineLoop.Reset();
    }

    [Fact]
    public void NavMeshDataFromABundleLetsFindWayAnswerAPath()
    {
        // The bounds are centred at the origin and span 20 by 20, covering -10 to 10 on x and z,
        // so both (0, 0) and (5, 5) lie inside.
        var dir = Bundle(("walk.asset", "{'sourceBounds': {'center': {'x': 0, 'y': 0, 'z': 0}, 'size': {'x': 20, 'y': 0, 'z': 20}}}"));
        var data = (UnityEngine.AI.NavMeshData)AssetBundle.LoadFromFile(dir).LoadAsset("walk", typeof(UnityEngine.AI.NavMeshData));
        // Before the data is added, no path is found. After it is added, the last path point must
        // be the destination (5, 5).
        Assert.False(NavMeshFindWay.FindWay(0, 0, 5, 5, 0));
        var handle = NavMeshFindWay.AddNavMeshData(data);
        Assert.True(NavMeshFindWay.FindWay(0, 0, 5, 5, 0));
        NavMeshFindWay.GetPathPoint(NavMeshFindWay.GetPathLenth() - 1, out float x, out float z);
        Assert.Equal((5f, 5f), (x, z));
        NavMeshFindWay.RemoveNavMeshData(handle);
    }

    [Fact]
    public void CutscenePrefabPlaysItsTimelineForTheTimelinesDuration()
    {
        EngineLoop.Reset();
        var dir = Bundle(("intro.playable", "{'fixedDuration': 1.5, 'm_Tracks': [{'name': 'Hero'}]}"),
            ("cg.prefab", "{'components': [{'type': 'UnityEngine.Playables.PlayableDirector', 'playableAsset': {'$asset': 'intro.playable'}}, {'type': 'CGController'}]}"));
        var cg = Create<CGController>(dir, "cg");
        Assert.True(cg.AddActor(new GameObject("hero"), "Hero"));
        int frames = 0;
        bool ended = false;
        cg.SetPlayEndCallback(() => ended = true);
        cg.Play();
        // Frames are counted until the end callback fires, capped at 1000 so a callback that never
        // fires cannot hang the test. At the default speed, the count times the frame time must
        // round to the 1.5 s duration at one decimal place.
        while (!ended && frames < 1000) { EngineLoop.Step(); frames++; }
        Assert.Equal(1.5, frames * Time.deltaTime, 1);
        EngineLoop.Reset();
    }

    [Fact]
    public void ActorPrefabsAttachEffectPlaysItsAssetUnderTheAttachNode()
    {
        EngineLoop.Reset();
        var dir = Bundle(("fx.prefab", "{'name': 'fx'}"));
        // The actor prefab is written after Bundle returns because its effect asset names the
        // bundle folder, which is known only then.
        File.WriteAllText(Path.Combine(dir, "actor.prefab"), ("{'components': [{'type': 'ActorAttachEffect', 'effectAsset': {'BundleName': '"
            + dir + "', 'AssetName': 'fx'}}], 'children': [{'name': 'node'}]}").Replace('\'', '"'));
        var fx = Create<ActorAttachEffect>(dir, "actor");
        // This state registers only the ActorAttachEffect wrap, since nothing else is used from
        // Lua here.
        using var L = LuaTest.NewLua(ActorAttachEffectWrap.Register);
        Put(L, "fx", fx);
        Put(L, "node", fx.transform.Find("node"));
        L.DoString("fx.AttachTransform = node fx:PlayEffect()");
        EngineLoop.Run(2);
        // After PlayEffect and two frames, the effect instance must be the only child of the
        // attach node.
        Assert.Equal(1, fx.transform.Find("node").childCount);
        EngineLoop.Reset();
    }

    [Fact]
    public void ShakeOnARigsCameraPeaksAtItsAmountAndEndsAtTheRigsPlace()
    {
        EngineLoop.Reset();
        using var L = NewLua();
        var rig = new GameObject("rig").AddComponent<CameraFollow>();
        var cam = new GameObject("cam");
        // The camera sits at local zero under the rig. Its local position therefore measures the
        // shake alone, and local zero is the rig's place.
        cam.transform.SetParent(rig.transform, false);
        cam.AddComponent<Camera>();
        cam.AddComponent<CameraShake>();
        rig.Target = new GameObject("target").transform;
        EngineLoop.Run(2);
        float peak = 0;
        // The peak is sampled in Render, after the frame's shake offset has been applied. It must
        // reach the shake's amount without exceeding it, and the camera must end back at local
        // zero.
        EngineLoop.Render += () => peak = Mathf.Max(peak, cam.transform.localPosition.y);
        L.DoString("CameraShake.Shake(1, {x = 0, y = 1, z = 0}, {x = 1, y = 1, z = 1}, 1, 1, 0.5, 0, true)");
        EngineLoop.Run(40);
        Assert.InRange(peak, 0.49f, 0.5f);
        Near(Vector3.zero, cam.transform.localPosition, 1e-4f);
        EngineLoop.Reset();
    }
}
