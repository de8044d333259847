/*
 * Drives game components frame by frame through EngineLoop and checks what they leave behind: the
 * material, mesh or bones a renderer holds, keyword and parameter values, sorting orders, camera
 * distances, results seen from Lua, and log lines. Most tests call EngineLoop.Reset before
 * building their objects, so handlers and objects from an earlier test do not run. Several tests
 * first write their inputs to disk: a shader keyword asset, WebGLDatabase.txt with empty bundle
 * files, or a settings.txt pointing at a temporary Lua folder. The keyword asset and settings
 * files are deleted in finally blocks. Small helpers build materials, an actor with one skinned
 * body, database rows and parented nodes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ICODES.STUDIO.WWebView;
using LuaInterface;
using SrpEngine;
using SrpEngine.WebGL;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using Xunit;

// Game components of 001 run in the frame loop.
public class ComponentTests
{
    /// <summary>
    /// new Material gives a distinct instance on every call, which matters because tests compare
    /// materials by reference.
    /// </summary>
    static Material Mat(string name) => new Material(Shader.Find(name));

    // An actor whose one renderer has a pbr and a ui material.
    static ActorRender Actor(out SkinnedMeshRenderer renderer, Material pbr, Material ui)
    {
        var go = new GameObject("actor");
        renderer = new GameObject("Body").AddComponent<SkinnedMeshRenderer>();
        renderer.transform.SetParent(go.transform);
        // materialAttach is assigned directly rather than looked up; the first test asks it which
        // material may render.
        var ar = go.AddComponent<ActorRender>();
        ar.materialAttach = go.AddComponent<MaterialAttach>();
        // renderList holds this single item, so renderList[0] is the body; the ChangeSkin test
        // replaces it with an item that names its materials by id.
        ar.renderList.Add(new ActorRender.RenderItem { renderer = renderer, pbrMaterial = pbr, uiMaterial = ui });
        return ar;
    }

    [Fact]
    public void ActorRenderSwitchesMaterialsByQualityAndSetsGrayAndMultiColorKeywords()
    {
        EngineLoop.Reset();
        Material pbr = Mat("pbr"), ui = Mat("ui");
        var ar = Actor(out var r, pbr, ui);
        // The first frame lets the actor apply its starting quality; only after it is the pbr
        // material expected on the renderer.
        EngineLoop.Step();
        Assert.Same(pbr, r.sharedMaterial);

        // After the switch to UI quality, MaterialAttach is expected to report only the material
        // of the current quality as renderable.
        ar.SetMaterialQuality(ChangeSkin.MATERIAL_QUALITY_UI);
        Assert.Same(ui, r.sharedMaterial);
        Assert.True(ar.materialAttach.IsMaterialCanRendering(ui));
        Assert.False(ar.materialAttach.IsMaterialCanRendering(pbr));
        ar.SetMaterialQuality(ChangeSkin.MATERIAL_QUALITY_PBR);
        Assert.Same(pbr, r.sharedMaterial);

        // Gray is expected to go onto a clone, leaving the shared pbr material untouched; that
        // same clone then takes MultiColor and its colour.
        ar.SetIsGray(true);
        var clone = r.sharedMaterial;
        Assert.NotSame(pbr, clone);
        Assert.True(clone.IsKeywordEnabled("NormalGray"));
        Assert.False(pbr.IsKeywordEnabled("NormalGray"));
        ar.SetIsMultiColor(true, Color.red);
        Assert.True(clone.IsKeywordEnabled("MultiColor"));
        // Color.red converts to the Vector4 (1, 0, 0, 1).
        Assert.Equal((Vector4)Color.red, clone.GetVector("_PostEffectParam"));
        // The clone is still held here, so the test can see the keyword cleared on the very
        // material that had it.
        ar.SetIsGray(false);
        Assert.False(clone.IsKeywordEnabled("NormalGray"));
    }

    [Fact]
    public void ActorRenderKeepsGrayOnTheMaterialOfANewQuality()
    {
        EngineLoop.Reset();
        var ar = Actor(out var r, Mat("pbr"), Mat("ui"));
        EngineLoop.Step();
        // Gray is set before the quality changes, and the ui material that replaces pbr is still
        // expected to show it.
        ar.SetIsGray(true);
        ar.SetMaterialQuality(ChangeSkin.MATERIAL_QUALITY_UI);
        Assert.True(r.sharedMaterial.IsKeywordEnabled("NormalGray"));
    }

    [Fact]
    public void DissolveFadeAndBlinkRunOverFramesAndFadeRestoresSharedMaterials()
    {
        EngineLoop.Reset();
        Material pbr = Mat("pbr");
        var ar = Actor(out var r, pbr, null);
        EngineLoop.Step();

        // A 4x4 texture is enough here; the dissolve is expected to put a clone with the Dissolve
        // keyword on the renderer at once.
        ar.PlayDissolveEffect(new Texture2D(4, 4, TextureFormat.RGBA32, 1, false));
        var clone = r.sharedMaterial;
        Assert.True(clone.IsKeywordEnabled("Dissolve"));
        EngineLoop.Step();
        // The progress in _PostEffectParam.x is expected to be just above 0 after one frame and
        // exactly 1 after 80 more, so it stops at 1.
        float early = clone.GetVector("_PostEffectParam").x;
        for (int i = 0; i < 80; i++) EngineLoop.Step();
        Assert.True(early > 0f && early < 0.1f);
        Assert.Equal(1f, clone.GetVector("_PostEffectParam").x);
        // Stopping is expected to clear the keyword on the same clone.
        ar.StopAllRenderEffects();
        Assert.False(clone.IsKeywordEnabled("Dissolve"));

        bool done = false;
        // The fade takes 0.5 s and has a completion callback. Two frames in, the renderer is
        // expected to hold an alpha-blended clone whose _Color alpha has dropped, but not below
        // 0.5.
        ar.PlayFadeEffect(false, 0.5f, () => done = true);
        EngineLoop.Step();
        EngineLoop.Step();
        var faded = r.sharedMaterial;
        Assert.NotSame(pbr, faded);
        Assert.InRange(faded.GetColor("_Color").a, 0.5f, 0.99f);
        Assert.Contains("ENABLE_ALPHA_BLEND", faded.shaderKeywords);
        // The loop ends as soon as the callback has run, with 20 frames at most. The renderer is
        // then expected to be back on the shared pbr material, not on a clone.
        for (int i = 0; i < 20 && !done; i++) EngineLoop.Step();
        Assert.True(done);
        Assert.Same(pbr, r.sharedMaterial);

        // Blink switches keyword 16 of the game's keyword list on for 0.15 s.
        string asset = Path.Combine(System.AppContext.BaseDirectory, "Resources", "OptimizeShaderKeywordAsset.json");
        Directory.CreateDirectory(Path.GetDirectoryName(asset));
        // Seventeen names, K0 to K16, so that index 16 exists and has a known name; each is
        // quoted, so the joined list is a JSON string array.
        var keywords = new string[17];
        for (int i = 0; i < 17; i++) keywords[i] = "\"K" + i + "\"";
        File.WriteAllText(asset, "{\"keywords\": [" + string.Join(",", keywords) + "]}");
        // Drops any cached asset so the file just written is the one read; the finally block
        // clears the cache again after deleting the file.
        OptimizeShaderKeywordAsset.ClearInstance();
        try
        {
            ar.PlayBlinkEffect();
            var blinking = r.sharedMaterial;
            Assert.True(blinking.IsKeywordEnabled("K16"));
            // Six frames are expected to be past the blink's length, so the keyword is off again
            // on the same material.
            for (int i = 0; i < 6; i++) EngineLoop.Step();
            Assert.False(blinking.IsKeywordEnabled("K16"));
        }
        finally { File.Delete(asset); OptimizeShaderKeywordAsset.ClearInstance(); }
    }

    [Fact]
    public void FadeStartedFromAFadeCallbackPlaysToItsEnd()
    {
        EngineLoop.Reset();
        var ar = Actor(out var r, Mat("pbr"), null);
        EngineLoop.Step();
        bool done = false;
        // The first fade's callback starts a second fade on the same actor. done turns true only
        // if that nested fade reaches its own end within 40 frames.
        ar.PlayFadeEffect(false, 0.2f, () => ar.PlayFadeEffect(true, 0.2f, () => done = true));
        for (int i = 0; i < 40 && !done; i++) EngineLoop.Step();
        Assert.True(done);
    }

    // Asset guids resolved through the string pool and WebGLDatabase.txt into a bundle folder.
    static void Database(params string[] rows)
    {
        var setting = ScriptableObject.CreateInstance<WebGLStringPoolSetting>();
        var lines = new List<string>();
        foreach (var row in rows)
        {
            // Each row is "guid bundle file" split on single spaces. Strings enter the pool in row
            // order, and the tests use a row's position as its id (g2 is id 2).
            var cols = row.Split(' ');
            setting.strings.Add(cols[0]);
            // The database line holds the same three columns joined by tabs.
            lines.Add(string.Join("\t", cols));
            var dir = Path.Combine(Application.streamingAssetsPath, cols[1]);
            Directory.CreateDirectory(dir);
            // An empty file is enough here. The tests expect the loaded asset to be named after
            // the file without its extension (pbr2.mat gives pbr2).
            File.WriteAllText(Path.Combine(dir, cols[2]), "");
        }
        StringPool.ReadDataInSo(setting);
        File.WriteAllText(Path.Combine(Application.streamingAssetsPath, "WebGLDatabase.txt"), string.Join("\n", lines));
        // Sets WebGLDatabase's private static paths to null through reflection, discarding
        // anything an earlier test loaded, so the lookup can see the file just written.
        typeof(WebGLDatabase).GetField("paths", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
    }

    static Transform Node(string name, Transform parent)
    {
        var t = new GameObject(name).transform;
        t.SetParent(parent);
        return t;
    }

    [Fact]
    public void ChangeSkinGivesThePartMeshAndMaterialsAndRebindsBonesByName()
    {
        EngineLoop.Reset();
        Database("g0 cs_part pbr2.mat", "g1 cs_part ui2.mat", "g2 cs_part body2.mesh");
        // Host: bones Root/Spine/Hip and the renderer Hero_Body.
        var hero = Actor(out var oldBody, Mat("pbr"), Mat("ui"));
        hero.name = "Hero";
        oldBody.name = "Hero_Body";
        // Builds Root/Spine under the hero and Hip under Spine; after the change these host bones
        // are expected on the host's renderer.
        var spine = Node("Spine", Node("Root", hero.transform));
        var hip = Node("Hip", spine);
        hero.meshAttach = hero.gameObject.AddComponent<MeshAttach>();
        hero.SetUseMeshLODLevel(0);
        var changeSkin = hero.gameObject.AddComponent<ChangeSkin>();

        // Part: its renderer is skinned to bones named Hip and Spine.
        var part = Actor(out var newBody, null, null);
        part.name = "Cloth";
        // The part names its materials by pool id: 0 is pbr2.mat and 1 is ui2.mat.
        part.renderList[0] = new ActorRender.RenderItem { renderer = newBody, pbrMaterialId = 0, uiMaterialId = 1 };
        // The part's bones are fresh nodes named Hip and Spine, in that order. The host's renderer
        // is expected to end with the host's own Hip and Spine at the same indices.
        newBody.bones = new[] { Node("Hip", part.transform), Node("Spine", part.transform) };
        part.meshAttach = part.gameObject.AddComponent<MeshAttach>();
        // The part's mesh is id 2, body2.mesh.
        part.meshAttach.meshs = new[] { new MeshAttach.MeshItem { renderer = newBody, guidStrId = 2 } };

        // Upate is hooked onto BeforeUpdate by hand so that the asynchronous change moves forward
        // as frames are stepped; five frames are then allowed.
        EngineLoop.BeforeUpdate += ChangeSkinBones.Upate;
        ChangeSkinBones.ChangeSkinAllPartAsync(changeSkin, part, null, null, 7, 0, 0);
        for (int i = 0; i < 5; i++) EngineLoop.Step();

        var bones = oldBody.bones;
        Assert.Same(hip, bones[0]);
        Assert.Same(spine, bones[1]);
        // The host keeps its own renderer object; only its material, mesh and bones are expected
        // to change.
        Assert.Equal("pbr2", oldBody.sharedMaterial.name);
        Assert.Equal("body2", oldBody.sharedMesh.name);
        Assert.True(hero.meshAttach.IsCanRendering());
        // At UI quality the part's ui material, id 1, is expected.
        hero.SetMaterialQuality(ChangeSkin.MATERIAL_QUALITY_UI);
        Assert.Equal("ui2", oldBody.sharedMaterial.name);
    }

    [Fact]
    public void GhostKeepsItsLoadedMeshOverALaterDirtyPass()
    {
        EngineLoop.Reset();
        // Row 0 is the base mesh and row 1 the LOD1 mesh of the same body.
        Database("g0 ghost_part body.mesh", "g1 ghost_part body_lod.mesh");
        var body = new GameObject("Body").AddComponent<SkinnedMeshRenderer>();
        body.transform.SetParent(new GameObject("actor").transform);
        var meshAttach = body.transform.parent.gameObject.AddComponent<MeshAttach>();
        meshAttach.meshs = new[] { new MeshAttach.MeshItem { renderer = body, guidStrId = 0, guidStrIdLod1 = 1 } };
        var ghost = new ActorRenderGhost(meshAttach);
        ghost.SetRendererActFlag(body, ActorRenderGhost.GhostActFlag.Shadow, true);
        // With the Shadow flag set, two frames after this Update the ghost renderer is expected to
        // hold the LOD mesh, body_lod.
        ghost.Update();
        EngineLoop.Run(2);
        Assert.Equal("body_lod", ghost.GetBodyGhostRenderer().sharedMesh.name);

        // Resolves id 1 to its bundle and file so the loaded mesh can be looked up in the asset
        // pool.
        WebGLDatabase.GuidToPath(1, out var bundle, out var file);
        // The Occlusion flag makes another Update pass. The LOD mesh is then expected to still be
        // in the pool rather than released.
        ghost.SetRendererActFlag(body, ActorRenderGhost.GhostActFlag.Occlusion, true);
        ghost.Update();
        Assert.NotNull(AssetLoadPools.TryGetAsset(bundle, file, typeof(Mesh)));
    }

    [Fact]
    public void SortingOrderCheckWritesOrderAndQueueWhileSetAndRestoresQueue()
    {
        EngineLoop.Reset();
        var go = new GameObject("fx");
        var r = go.AddComponent<MeshRenderer>();
        r.sharedMaterial = Mat("fx");
        r.sortingOrder = 3;
        var check = go.AddComponent<SortingOrderCheck>();
        // The first frame reads the renderer's values: order 3, and queue 2000, the queue the fx
        // material starts with.
        EngineLoop.Step();
        Assert.Equal(3, check.order);
        Assert.Equal(2000, check.renderQueue);

        // With needSet on, the values are expected to be written back to the renderer and its
        // material on the next frame.
        check.needSet = true;
        check.order = 9;
        check.renderQueue = 3100;
        EngineLoop.Step();
        Assert.Equal(9, r.sortingOrder);
        Assert.Equal(3100, r.sharedMaterial.renderQueue);
        // Deactivating is expected to put the queue back to 2000 at once, without another frame.
        go.SetActive(false);
        Assert.Equal(2000, r.sharedMaterial.renderQueue);

        // On a Canvas the same component is expected to set the canvas sortingOrder.
        var canvasGo = new GameObject("ui");
        var canvas = canvasGo.AddComponent<Canvas>();
        var canvasCheck = canvasGo.AddComponent<SortingOrderCheck>();
        EngineLoop.Step();
        canvasCheck.needSet = true;
        canvasCheck.order = 40;
        EngineLoop.Step();
        Assert.Equal(40, canvas.sortingOrder);
    }

    [Fact]
    public void PcSdkLoginAndPayReachTheirLaunchersAndAnswerNotSignedInAndUnpaid()
    {
        EngineLoop.Reset();
        var logs = new List<string>();
        // Collects only the message text of each log, so the pay result line can be searched for.
        Application.LogCallback onLog = (c, st, t) => logs.Add(c);
        Application.logMessageReceived += onLog;
        try
        {
            string login = null;
            SDK4399.Instance.Init();
            SDK4399.Instance.Login(s => login = s);
            SDK4399.Instance.Pay("gem", 6, "s1", "m");
            // Login is expected to answer with an empty string, and Pay to log result code -1.
            Assert.Equal("", login);
            Assert.Contains("[4399DoMGPay] callback code:-1", logs);

            Assert.Equal(0, PCChannelExtra.ThunderSDK.Instance.UserAuthentic());
            PCChannelExtra.ThunderSDK.Instance.Init();
            // After ThunderSDK's Init, Run(5) is expected to return 0. The loop is then reset so
            // nothing from this part runs during the 360 checks.
            Assert.Equal(0, EngineLoop.Run(5));
            EngineLoop.Reset();

            // A stale value is stored so that Init can be seen to delete the key.
            PlayerPrefs.SetString("360_launch_arguments", "old");
            var qh = PCChannelExtra.QH360SDK.Instance;
            qh.Init();
            Assert.False(PlayerPrefs.HasKey("360_launch_arguments"));
            for (int i = 0; i < 100; i++) EngineLoop.Step();
            // The null default shows whether the key exists: after 100 frames it is expected back,
            // with an empty value.
            Assert.Equal("", PlayerPrefs.GetString("360_launch_arguments", null));
            // Pay and GameExit only have to run without throwing.
            qh.Pay(6, 1, "o", "k", "");
            qh.GameExit();
        }
        finally { Application.logMessageReceived -= onLog; }
    }

    [Fact]
    public void CameraFollow2KeepsItsDistanceToAMovingTarget()
    {
        EngineLoop.Reset();
        var follow = CameraFollow2.Bind(new GameObject("camera"));
        var target = new GameObject("hero").transform;
        // One frame passes before a target is given.
        EngineLoop.Step();
        follow.Target = target;
        // The target moves (0.05, 0, 0.02) each frame for 120 frames, and the camera is expected
        // to stay about 9 units away.
        for (int i = 0; i < 120; i++)
        {
            target.position += new Vector3(0.05f, 0, 0.02f);
            EngineLoop.Step();
        }
        Assert.InRange(Vector3.Distance(follow.transform.position, target.position), 8.9f, 9.1f);

        // Pinch(100) is expected to bring the distance to about 6 within 120 frames.
        follow.Pinch(100);
        for (int i = 0; i < 120; i++) EngineLoop.Step();
        Assert.InRange(Vector3.Distance(follow.transform.position, target.position), 5.9f, 6.1f);
    }

    [Fact]
    public void CameraFollow2TakesATargetSetBeforeItStarts()
    {
        EngineLoop.Reset();
        var follow = CameraFollow2.Bind(new GameObject("camera"));
        var target = new GameObject("hero").transform;
        target.position = new Vector3(5, 0, 5);
        // The target is set before any frame has run, and the camera is still expected to settle
        // about 9 units away.
        follow.Target = target;
        for (int i = 0; i < 120; i++) EngineLoop.Step();
        Assert.InRange(Vector3.Distance(follow.transform.position, target.position), 8.9f, 9.1f);
    }

    [Fact]
    public void NavMeshFindWayGivesPathsOnTheMeshOfEachWalkableLevel()
    {
        EngineLoop.Reset();
        NavMeshFindWay.ClearAll();
        // The wrapper is registered into a fresh Lua state so that paths are queried the way
        // scripts call them.
        using var L = new LuaState();
        L.BeginModule(null);
        NavMeshFindWayWrap.Register(L);
        L.EndModule();
        // Area 0 is a slab with its top at y 0, covering x and z from 0 to 20. Area 1 is a slab
        // with its top at y 100, covering 0 to 5.
        NavMeshFindWay.AddNavMeshData(new UnityEngine.AI.NavMeshData { area = 0, sourceBounds = new Bounds(new Vector3(10, -0.5f, 10), new Vector3(20, 1, 20)) });
        NavMeshFindWay.AddNavMeshData(new UnityEngine.AI.NavMeshData { area = 1, sourceBounds = new Bounds(new Vector3(2.5f, 99.5f, 2.5f), new Vector3(5, 1, 5)) });
        L.DoString(@"
            function way(x, z, level)
                if not NavMeshFindWay.FindWay(1, 1, x, z, level) then return 'none' end
                local n = NavMeshFindWay.GetPathLenth()
                local ex, ez = NavMeshFindWay.GetPathPoint(n - 1, nil, nil)
                return string.format('%d:%g,%g', n, ex, ez)
            end
            function snap(x, z, level)
                local ok, px, pz = NavMeshFindWay.GetWalkablePosByXZ(x, z, 0.5, level, nil, nil)
                return string.format('%s:%g,%g', tostring(ok), px, pz)
            end");
        // Formats with the invariant culture so 5.3 is written with a dot, then defines a one-line
        // __eval function and returns its string result.
        string Call(string fn, float x, float z, int level)
        {
            L.DoString(string.Format(System.Globalization.CultureInfo.InvariantCulture, "function __eval() return {0}({1}, {2}, {3}) end", fn, x, z, level));
            return L.GetFunction("__eval").Invoke<string>();
        }
        // The path from (1,1) to (10,10) on level 0 is expected to have two points. (10,10) lies
        // outside level 1, so no path is found. (5.3,4) is expected to end at (5,4), on the patch
        // edge.
        Assert.Equal("2:10,10", Call("way", 10, 10, 0));
        Assert.Equal("none", Call("way", 10, 10, 1));
        Assert.Equal("2:5,4", Call("way", 5.3f, 4, 1));
        // With radius 0.5, (5.3,2) is expected to snap to (5,2). (9,2) lies 4 units off the patch,
        // so the call fails and returns the point as given.
        Assert.Equal("true:5,2", Call("snap", 5.3f, 2, 1));
        Assert.Equal("false:9,2", Call("snap", 9, 2, 1));

        // The wall is expected to block the straight line from (1,1) to (10,1). After removal and
        // one frame, the line is expected to be clear again.
        var wall = NavMeshFindWay.SetBlockWall(4, 0, 6, 20);
        Assert.False(NavMeshFindWay.IsWayLine(1, 1, 10, 1, 0));
        NavMeshFindWay.RemoveBlockWall(wall);
        EngineLoop.Step();
        Assert.True(NavMeshFindWay.IsWayLine(1, 1, 10, 1, 0));
        NavMeshFindWay.ClearAll();
    }

    [Fact]
    public void NavMeshFindWayRandomPosAroundStaysWithinMax()
    {
        NavMeshFindWay.ClearAll();
        // The only walkable patch is 3 + 2 = 5 steps from (10, 10), beyond max 3.
        NavMeshFindWay.AddNavMeshData(new UnityEngine.AI.NavMeshData { area = 0, sourceBounds = new Bounds(new Vector3(13, -0.5f, 12), new Vector3(0.2f, 1, 0.2f)) });
        // Checked 100 times, so that no single draw can land on the patch.
        for (int i = 0; i < 100; i++)
            Assert.False(NavMeshFindWay.GetRandomPosAround(10, 10, 1, 3, 0, out _, out _));
        NavMeshFindWay.ClearAll();
    }

    [Fact]
    public void WebGLDeviceOnPcReportsPcPlatformAndHighMemory()
    {
        WebGLDevice.Initialize();
        Assert.True(WebGLDevice.IsInitialized());
        // Off the web, the platform is expected to be Application.platform's name, none of the
        // web, WeChat-on-Windows or DXT checks should hold, and memory is expected to be high.
        Assert.Equal(Application.platform.ToString(), WebGLDevice.platform);
        Assert.False(WebGLDevice.IsWeb() || WebGLDevice.IsMobileWeb() || WebGLDevice.IsWindowsWx() || WebGLDevice.IsUseDXT());
        Assert.Equal(WebGLMemory.MemoryCapacity.High, WebGLMemory.memoryCapacity);
        Assert.False(WebGLDevice.IsLowMem());

        // The forced WxDevTools platform is expected to give low memory; Initialize then reads the
        // real platform again and clears it.
        WebGLDevice.platform = WebGLDevice.PlatformName.WxDevTools;
        WebGLDevice.CalcMemoryCapacity();
        Assert.True(WebGLDevice.IsLowMem());
        WebGLDevice.Initialize();
        Assert.False(WebGLDevice.IsLowMem());
    }

    [Fact]
    public void SceneCullingModelsCullsObjectsPastTheirTierDistanceAndShowsThemAgain()
    {
        EngineLoop.Reset();
        var main = new GameObject("Main");
        var models = Node("Models", main.transform);
        MeshRenderer Model(string name, float x)
        {
            var r = Node(name, models).gameObject.AddComponent<MeshRenderer>();
            r.transform.position = new Vector3(x, 0, 0);
            return r;
        }
        // near is at x 10; far and farBig are at x 100, all under Main/Models.
        MeshRenderer near = Model("near", 10), far = Model("far", 100), farBig = Model("farBig", 100);
        var cull30 = SceneOptimize.CameraCullingDisType.Cull30;
        var cull120 = SceneOptimize.CameraCullingDisType.Cull120;
        var culling = new SceneCullingModels();
        // One tier for each object, then one for each of its renderers.
        culling.Initialize(main, new[] { cull30, cull30, cull30, cull30, cull120, cull120 }, new int[0], new int[0], new int[0]);
        // Read in pairs: near 30/30, far 30/30, farBig 120/120. With the centre at the origin, far
        // is 100 away, past 30, so it is hidden, while farBig stays within 120.
        var center = new GameObject("center").transform;
        culling.SetCenterPoint(center);

        culling.StartCullingForLoad();
        Assert.False(near.forceRenderingOff);
        Assert.True(far.forceRenderingOff);
        // A hidden object is expected to move to the Invisible layer, and back to Default when it
        // is shown again.
        Assert.Equal(GameLayers.Invisible, far.gameObject.layer);
        Assert.False(farBig.forceRenderingOff);

        // At x 95, near is 85 away and is hidden, while far is 5 away and is shown.
        center.position = new Vector3(95, 0, 0);
        culling.StartCullingForLoad();
        Assert.True(near.forceRenderingOff);
        Assert.False(far.forceRenderingOff);
        Assert.Equal(GameLayers.Default, far.gameObject.layer);
        culling.OnDestroy();
    }

    [Fact]
    public void LuaMonitorReportsAFunctionThatMakesTooManyCalls()
    {
        string dir = Path.Combine(Path.GetTempPath(), "monitor-" + System.Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // heavy makes 9000 calls to tiny, and it runs only in the second Update, so a single frame
        // is much heavier than the rest.
        File.WriteAllText(Path.Combine(dir, "main.lua"), @"
function tiny() end
function heavy() for i = 1, 9000 do tiny() end end
local frames = 0
function Update()
    frames = frames + 1
    if frames == 2 then heavy() end
end");
        string settings = Path.Combine(Application.streamingAssetsPath, "settings.txt");
        // Points the game at the temporary Lua folder and turns the monitor on; only error logs
        // are collected.
        File.WriteAllText(settings, "lua_dir=" + dir + "\nlua_monitor=1\n");
        var logs = new List<string>();
        Application.LogCallback onLog = (c, st, t) => { if (t == LogType.Error) logs.Add(c); };
        Application.logMessageReceived += onLog;
        try
        {
            EngineLoop.Reset();
            new GameObject("GameRoot").AddComponent<GameRoot>();
            // GameRoot starts from that settings file, and five frames cover the second Update.
            EngineLoop.Run(5);
            EngineLoop.Reset();
        }
        finally
        {
            Application.logMessageReceived -= onLog;
            File.Delete(settings);
            Directory.Delete(dir, true);
        }
        // The report is found by its fixed message prefix and must name heavy.
        var report = logs.Find(l => l.StartsWith("lua代码写得太复杂"));
        Assert.NotNull(report);
        Assert.Contains("heavy", report);
    }

    [Fact]
    public void StringIntKeyFindsEntriesByStringAndInt()
    {
        var dic = new Dictionary<String_Int_Key, string>(String_Int_Comparer.Default);
        // The same string with a different int gives a separate entry, and an int that was never
        // added is not found.
        dic[new String_Int_Key("hero", 1)] = "a";
        dic[new String_Int_Key("hero", 2)] = "b";
        Assert.Equal("b", dic[new String_Int_Key("her" + "o", 2)]);
        Assert.False(dic.ContainsKey(new String_Int_Key("hero", 3)));
    }

    // Counts the blits of the last frame into a target.
    class BlitsInto : IFeature, IExecute
    {
        public RenderTexture target;
        public int count;
        public void Execute(ProcessStep step, PipelineContext c)
        {
            // count is recomputed at every MonitorRenderEnd from that frame's executed commands:
            // the Blits whose second argument is target. It therefore reflects only the last
            // frame.
            if (step == ProcessStep.MonitorRenderEnd)
                count = c.context.executedCommands.Count(x => x.name == "Blit" && (RenderTargetIdentifier)x.args[1] == target);
        }
        /// <summary>
        /// Only the step hook is used; this hook and the flags do nothing.
        /// </summary>
        public void Execute(PassEvent passEvent, PipelineContext c) { }
        public AttributeFlag GetAttributeFlag(PipelineContext c) => AttributeFlag.None;
    }

    [Fact]
    public void UICameraSnapshotF4BlursTheUiCameraIntoItsTextureForOneFrame()
    {
        EngineLoop.Reset();
        var root = new GameObject("GameRoot");
        // The snapshot is expected to show its texture on GameRoot/UILayer/SnapShotBackground as
        // well as on the given image.
        var background = Node("SnapShotBackground", Node("UILayer", root.transform)).gameObject.AddComponent<RawImage>();
        var camera = Node("UICamera", root.transform).gameObject;
        camera.tag = "UICamera";
        camera.AddComponent<Camera>();
        var snapshot = camera.AddComponent<UICameraSnapshotF4>();
        var probe = new BlitsInto();
        // Registered for UI cameras after opaques, and removed in finally, so later tests do not
        // run it.
        Features.Instance.AddFeature(probe, CameraTagFlag.UI, PassEvent.AfterRenderingOpaques);
        try
        {
            EngineLoop.Step();
            var image = new GameObject("blur").AddComponent<RawImage>();
            snapshot.SnapShot(image);
            // The image is expected to hold a RenderTexture, which the probe watches for blits.
            probe.target = (RenderTexture)image.texture;
            Assert.Same(image.texture, background.texture);
            // One blit into it is expected on the next frame and none on the frame after, so the
            // blur is drawn once, not every frame.
            EngineLoop.Step();
            Assert.Equal(1, probe.count);
            EngineLoop.Step();
            Assert.Equal(0, probe.count);
        }
        finally
        {
            Features.Instance.RemoveFeature(probe);
            EngineLoop.Reset();
        }
    }

    [Fact]
    public void EmbedWebViewOpensFromLuaFollowsTheScreenAndClosesByItsButtonAndOnExit()
    {
        string dir = Path.Combine(Path.GetTempPath(), "webview-" + System.Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // The script stores the URL the navigation listener reports, and the close listener's
        // answer follows the global allow.
        File.WriteAllText(Path.Combine(dir, "main.lua"), @"
allow = false
function Main()
    EmbedWebView.AddListener(function(url) seen = url end)
    EmbedWebView.AddCloseListener(function() return allow end)
    EmbedWebView.Open('http://127.0.0.1/pay', 0, 1000, 600, 0, 0, 0, false)
end
function Seen() return seen end");
        string settings = Path.Combine(Application.streamingAssetsPath, "settings.txt");
        File.WriteAllText(settings, "lua_dir=" + dir + "\n");
        try
        {
            EngineLoop.Reset();
            var root = new GameObject("GameRoot");
            var ui = Node("UILayer", root.transform);
            root.AddComponent<GameRoot>();
            // Main opens the view on the first frame; the WWebView here reports the finished
            // navigation on its next Update.
            EngineLoop.Step();
            EngineLoop.Step();
            var view = ui.Find("EmbedWebView").GetComponent<WWebView>();
            Assert.Equal("http://127.0.0.1/pay", view.url);
            Assert.Equal("http://127.0.0.1/pay", GameRoot.Instance.LuaState.GetFunction("Seen").Invoke<string>());
            var btn = (RectTransform)ui.Find("EmbedWebViewOverlay(Clone)/CloseBtn");
            Assert.False(btn.GetComponent<Image>().enabled);
            // At 1280x720 the page is 937x562; the button sits past its corner, in 1334x768 units.
            Assert.Equal(new Vector2(537, 89), btn.anchoredPosition);
            // After the resolution change and one frame, the button is expected to have moved with
            // the screen.
            Screen.SetResolution(667, 768, false);
            EngineLoop.Step();
            Assert.Equal(new Vector2(550, 69), btn.anchoredPosition);

            // The close listener refuses first, then allows.
            var click = btn.GetComponent<Button>().onClick;
            // While allow is false, the close is refused and the view survives the frame. Once
            // allow is true, the same click destroys the view and leaves UILayer empty.
            click.Invoke();
            EngineLoop.Step();
            Assert.True(view != null);
            GameRoot.Instance.LuaState.DoString("allow = true");
            click.Invoke();
            EngineLoop.Step();
            Assert.True(view == null);
            Assert.Equal(0, ui.childCount);

            // Reopened with seven arguments; GameRealExit is then expected to destroy the view
            // within one frame.
            GameRoot.Instance.LuaState.DoString("EmbedWebView.Open('http://127.0.0.1/news', 0, 1000, 600, 0, 0, 0)");
            view = ui.Find("EmbedWebView").GetComponent<WWebView>();
            Assert.Equal("http://127.0.0.1/news", view.url);
            GameRoot.Instance.GameRealExit();
            EngineLoop.Step();
            Assert.True(view == null);
        }
        finally
        {
            EngineLoop.Reset();
            // Goes back to 1280x720, the size the layout assertions assume.
            Screen.SetResolution(1280, 720, false);
            File.Delete(settings);
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void LockRotationTurnsAgainstItsParentsYawPlusTheOffset()
    {
        EngineLoop.Reset();
        var parent = new GameObject("parent");
        parent.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        var lr = new GameObject("locked").AddComponent<LockRotation>();
        lr.SetParentTransform(parent.transform);
        lr.SetOffY(30f);
        EngineLoop.Step();
        // 300 = 30 - 90 + 360: the offset minus the parent's 90 degrees of yaw, wrapped into 0 to
        // 360 and compared to two decimal places.
        Assert.Equal(300f, lr.transform.rotation.eulerAngles.y, 2);
    }
}
