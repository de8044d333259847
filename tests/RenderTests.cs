/*
 * Checks the SRP pipeline and its WebGL helpers by stepping EngineLoop frames and inspecting the
 * commands each camera executed. A FrameProbe feature registered in Begin captures those commands.
 * End removes the features a test added and resets the loop. Other tests cover particle module
 * math, terrain heightmap and splat packing, actor LOD culling and a body mesh change.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SrpEngine;
using SrpEngine.Particle;
using SrpEngine.Terrain;
using SrpEngine.WebGL;
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;

public class RenderTests
{
    // Collects the commands each camera executed, from its CameraRenderBegin to the next camera's (or the frame's end).
    class FrameProbe : IFeature, IExecute
    {
        /// <summary>
        /// For each camera, the slice of executedCommands between its CameraRenderBegin and the
        /// next boundary; a later frame replaces the camera's entry, so each test reads the frame
        /// it just stepped.
        /// </summary>
        public readonly Dictionary<Camera, List<RenderCommand>> commands = new Dictionary<Camera, List<RenderCommand>>();
        /// <summary>
        /// The camera being recorded, and below it the executedCommands count where its slice
        /// starts.
        /// </summary>
        Camera camera;
        int start;
        /// <summary>
        /// Pass events do nothing; recording happens only in the process-step overload below.
        /// </summary>
        public void Execute(PassEvent passEvent, PipelineContext pipelineContext) { }
        public AttributeFlag GetAttributeFlag(PipelineContext pipelineContext) => AttributeFlag.None;
        public void Execute(ProcessStep processStep, PipelineContext pipelineContext)
        {
            // Both steps close the running slice; MonitorRenderEnd closes the frame's last camera.
            if (processStep != ProcessStep.CameraRenderBegin && processStep != ProcessStep.MonitorRenderEnd) return;
            var executed = pipelineContext.context.executedCommands;
            if (camera != null) commands[camera] = executed.Skip(start).ToList();
            camera = pipelineContext.camera;
            start = executed.Count;
        }
    }

    static readonly RenderTargetIdentifier CameraTarget = BuiltinRenderTextureType.CameraTarget;

    /// <summary>
    /// Resets the loop, then registers the probe by tag for main and UI cameras; the cameras
    /// themselves are created afterwards.
    /// </summary>
    static FrameProbe Begin()
    {
        EngineLoop.Reset();
        var probe = new FrameProbe();
        Features.Instance.AddFeature(probe, CameraTagFlag.MainCamera | CameraTagFlag.UI, PassEvent.AfterRenderingOpaques);
        return probe;
    }

    /// <summary>
    /// Removes the given features from the shared Features singleton and resets the loop, so none
    /// of them runs in the next test.
    /// </summary>
    static void End(params IFeature[] features)
    {
        foreach (var feature in features) Features.Instance.RemoveFeature(feature);
        EngineLoop.Reset();
    }

    /// <summary>
    /// Sets the GameObject tag, which tag-flag registrations such as the probe's depend on; depth
    /// orders the cameras, with the UI one at 1 after the main one at 0.
    /// </summary>
    static Camera NewCamera(string tag, float depth = 0)
    {
        var go = new GameObject(tag) { tag = tag };
        var camera = go.AddComponent<Camera>();
        camera.depth = depth;
        return camera;
    }

    /// <summary>
    /// The active pipeline asset, source of the feature materials, builtin shaders and feature
    /// settings checked here.
    /// </summary>
    static SrpPipelineAsset Asset => (SrpPipelineAsset)GraphicsSettings.renderPipelineAsset;

    [Fact]
    public void BlurFeatureBlursTheIntermediateTargetInTwoPasses()
    {
        var probe = Begin();
        var camera = NewCamera("MainCamera");
        var blur = new Blur();
        Features.Instance.AddFeature(blur, camera, PassEvent.AfterRenderingOpaques);
        try
        {
            EngineLoop.Step();
            var cmds = probe.commands[camera];
            var material = Asset.resources.featureMaterials.blur;
            // The first render target set for the camera is the intermediate that the blur reads
            // and writes.
            var intermediate = (RenderTargetIdentifier)cmds.First(c => c.name == "SetRenderTarget").args[0];
            RenderTargetIdentifier blurTexture = Shader.PropertyToID("_BlurTexture");
            Assert.NotEqual(CameraTarget, intermediate);
            var blits = cmds.Where(c => c.name == "Blit").Select(c => c.args).ToList();
            // Two blits ping-pong through _BlurTexture with the blur material; the third copies
            // the intermediate to the camera target with no material.
            Assert.Equal(new object[] { intermediate, blurTexture, material }, blits[0]);
            Assert.Equal(new object[] { blurTexture, intermediate, material }, blits[1]);
            Assert.Equal(new object[] { intermediate, CameraTarget, null }, blits[2]);
            var offsets = cmds.Where(c => c.name == "SetGlobalVector").Select(c => (Vector4)c.args[1]).ToList();
            // The first pass offsets vertically by 3/512. The second offsets horizontally by the
            // same amount times height over width, e.g. 3/512 × 0.5 ≈ 0.00293 for a view twice as
            // wide as it is high. Both are compared to 5 decimals.
            Assert.Equal(3f / 512, offsets[0].y, 5);
            Assert.Equal(3f / 512 * camera.pixelHeight / camera.pixelWidth, offsets[1].x, 5);
            // The temporary texture is the full camera width.
            Assert.Equal(camera.pixelWidth, ((RenderTextureDescriptor)cmds.Single(c => c.name == "GetTemporaryRT").args[1]).width);
        }
        finally { End(probe, blur); }
    }

    [Fact]
    public void GrabForTheUiTagRunsOnlyOnTheUiCamera()
    {
        var probe = Begin();
        var main = NewCamera("MainCamera");
        var ui = NewCamera("UICamera", 1);
        // A tag registration made before any frame names the main camera counts as a main-camera one.
        EngineLoop.Step();
        var grab = new Grab();
        // R11B11G10 must reach GetTemporaryRT as RGB111110Float.
        grab.SetColorRtFormat(ColorRtForamt.R11B11G10);
        Features.Instance.AddFeature(grab, CameraTagFlag.UI, PassEvent.BeforeRenderingTransparents);
        try
        {
            EngineLoop.Step();
            // The main camera matches the probe's tags but not the Grab's, so it has commands but
            // no blit.
            Assert.DoesNotContain(probe.commands[main], c => c.name == "Blit");
            var cmds = probe.commands[ui];
            var active = (RenderTargetIdentifier)cmds.First(c => c.name == "SetRenderTarget").args[0];
            Assert.Equal(RenderTextureFormat.RGB111110Float, ((RenderTextureDescriptor)cmds.Single(c => c.name == "GetTemporaryRT").args[1]).colorFormat);
            int i = cmds.FindIndex(c => c.name == "Blit");
            Assert.Equal(new object[] { active, (RenderTargetIdentifier)Shader.PropertyToID("_GrabTexture"), null }, cmds[i].args);
            // Right after the copy to _GrabTexture, the active target is set back with Load and
            // Store, so what was drawn stays for the transparents.
            Assert.Equal(new object[] { active, RenderBufferLoadAction.Load, RenderBufferStoreAction.Store }, cmds[i + 1].args);
        }
        finally { End(probe, grab); }
    }

    [Fact]
    public void HeightFogSendsItsValuesOnceAndTogglesTheKeywordPerCamera()
    {
        var probe = Begin();
        var camera = NewCamera("MainCamera");
        var fog = new GameObject("fog").AddComponent<SrpMatHeightFog>();
        fog.fogDensity = 2;
        try
        {
            EngineLoop.Step();
            var cmds = probe.commands[camera];
            // The density set on the component reaches the camera as _FogDensity 2.
            Assert.Contains(cmds, c => c.name == "SetGlobalFloat" && (int)c.args[0] == Shader.PropertyToID("_FogDensity") && (float)c.args[1] == 2);
            var keywords = cmds.Where(c => c.name.EndsWith("ShaderKeyword")).Select(c => c.name + " " + c.args[0]);
            // Within one camera's commands, the keyword is switched on and then off again.
            Assert.Equal(new[] { "EnableShaderKeyword ENABLE_HEIGHT_FOG", "DisableShaderKeyword ENABLE_HEIGHT_FOG" }, keywords);

            EngineLoop.Step();
            // With nothing changed, the second frame sends no fog values.
            Assert.DoesNotContain(probe.commands[camera], c => c.name == "SetGlobalFloat");
            fog.enabled = false;
            EngineLoop.Step();
            Assert.DoesNotContain(probe.commands[camera], c => c.name.EndsWith("ShaderKeyword"));
        }
        finally { End(probe); }
    }

    [Fact]
    public void FeaturesRunOneBlurPerPassAndSkipFeaturesTheQualityTurnsOff()
    {
        var probe = Begin();
        var camera = NewCamera("MainCamera");
        Blur first = new Blur(), second = new Blur();
        var grab = new Grab();
        foreach (var feature in new IFeature[] { first, second, grab })
            Features.Instance.AddFeature(feature, camera, PassEvent.AfterRenderingOpaques);
        // Grab is turned off by name in the shared asset's settings; the finally block removes the
        // name so other tests keep Grab.
        Asset.featuresSettings.disabledFeatures.Add("Grab");
        try
        {
            EngineLoop.Step();
            // Two blits of one blur, then the copy to the camera.
            Assert.Equal(3, probe.commands[camera].Count(c => c.name == "Blit"));
        }
        finally
        {
            Asset.featuresSettings.disabledFeatures.Remove("Grab");
            End(probe, first, second, grab);
        }
    }

    [Fact]
    public void SnapshotBlurDrawsTheUiCameraIntoTheOverrideIntermediate()
    {
        var probe = Begin();
        var ui = NewCamera("UICamera");
        // A first frame runs before the UI-tag registration, as in the Grab test.
        EngineLoop.Step();
        var rt = RenderTextures.GetTemporary(64, 32, 16);
        var blur = new BlurNewF4("UICamera");
        blur.SetValueAll(1.5f, 1);
        // The blur uses the override intermediate and writes its result to rt at the rdsDiv_8
        // size; rt is also set as RenderTarget's override intermediate.
        blur.SetIsUseOverrideIntermediate(true);
        blur.SetOverrideDestRt(rt, RtDimensionSize.rdsDiv_8);
        RenderTarget.Instance.SetOverrideIntermediate(rt);
        Features.Instance.AddFeature(blur, CameraTagFlag.UI, PassEvent.BeforeRenderingTransparents);
        try
        {
            EngineLoop.Step();
            var cmds = probe.commands[ui];
            // The UI camera renders into rt rather than its own intermediate.
            Assert.Equal((RenderTargetIdentifier)rt, cmds.First(c => c.name == "SetRenderTarget").args[0]);
            var blit = Asset.resources.builtinShaders.blit;
            // A blit into rt uses a material built on the builtin blit shader.
            Assert.Contains(cmds, c => c.name == "Blit" && (RenderTargetIdentifier)c.args[1] == rt && ((Material)c.args[2]).shader == blit);
        }
        finally
        {
            RenderTarget.Instance.SetOverrideIntermediate();
            RenderTextures.ReleaseTemporary(rt);
            End(probe, blur);
        }
    }

    [Fact]
    public void BackgroundDomeDrawsAsTheSkyboxOfEachCamera()
    {
        var probe = Begin();
        var camera = NewCamera("MainCamera");
        var sky = new GameObject("sky");
        sky.AddComponent<MeshFilter>().sharedMesh = new Mesh();
        var go = new GameObject("dome");
        // The GameObject stays inactive until the fields are set, so the component is enabled with
        // SkyDome, Shader and texture already in place.
        go.SetActive(false);
        var dome = go.AddComponent<BackgroundDome>();
        dome.SkyDome = sky;
        dome.Shader = Shader.Find("Skybox/Dome");
        dome.texture = new Texture2D(4, 4, TextureFormat.RFloat, 1, true);
        go.SetActive(true);
        try
        {
            EngineLoop.Step();
            var draw = probe.commands[camera].Single(c => c.name == "DrawMesh");
            // The dome is a single DrawMesh of the sky mesh at identity with the dome's material.
            Assert.Equal(new object[] { sky.GetComponent<MeshFilter>().sharedMesh, Matrix4x4.identity, dome.GetMaterial() }, draw.args);
        }
        finally { End(probe); }
    }

    [Fact]
    public void ParticleModulesComputeTheirValueAtAProgress()
    {
        var line = AnimationCurve.Linear(0, 0, 1, 1);
        var move = new Move { enable = true, type = MoveType.Square, moveSquareDistance = new Vector2(4, 1), squareMoveDir = SquareMoveDir.Z };
        Assert.True(move.GetTrsMove(0.125f) == new Vector3(0, 2, 0));
        move.type = MoveType.Velocity;
        move.moveAxesPow = new Vector3(2, 1, 1);
        move.moveDistance = new Vector3(10, 10, 0);
        // Velocity mode raises progress to each axis's power: x = 10 × 0.5² = 2.5, y = 10 × 0.5 =
        // 5.
        Assert.True(move.GetTrsMove(0.5f) == new Vector3(2.5f, 5, 0));
        var rotation = new Rotation { enable = true, axesVelocityPow = new Vector3(2, 1, 1), axesVelocity = new Vector3(360, 0, 0) };
        // The same rule gives 360 × 0.5² = 90 on x.
        Assert.True(rotation.GetTrsRotation(0.5f) == new Vector3(90, 0, 0));
        var scale = new Scale { enable = true, curveX = AnimationCurve.Linear(0, 1, 1, 3) };
        // Only curveX is set, and its value at 0.5, which is 2, lands on all three axes.
        Assert.True(scale.GetTrsScale(0.5f) == new Vector3(2, 2, 2));
        var uv = new UVAnimation { enable = true, tiles = new Vector2Int(4, 4), count = 16, lifeCurve = line };
        // With the module on, z and w hold the 4 by 4 tile counts; switched off, it returns (0, 0,
        // 1, 1).
        Assert.Equal(new Vector4(0.25f, 0.5f, 4, 4), uv.GetSheet(0.34f));
        uv.enable = false;
        Assert.Equal(new Vector4(0, 0, 1, 1), uv.GetSheet(0.34f));
    }

    [Fact]
    public void TerrainHeightmapAndSplatsComputeFromASmallTerrain()
    {
        var map = new TerrainHeightmap();
        // Nine values make a 3 by 3 grid in row order: (x, y) reads index y × 3 + x, so (2, 1) is
        // 5.
        map.SetData(new float[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, 3);
        Assert.Equal(5, map.GetHeightInPixels(2, 1));
        // Out-of-range pixels clamp to the last one, (2, 2), whose value is 8.
        Assert.Equal(8, map.GetHeightInPixels(9, 9));
        // UV 0.4 on both axes lands on the middle pixel, value 4.
        Assert.Equal(4, map.GetHeightInUV(0.4f, 0.4f));
        // The Unity terrain array is indexed [row, column]: [2, 1] is index 2 × 3 + 1 = 7.
        Assert.Equal(7, map.GetHeightsForUnityTerrain()[2, 1]);
        Assert.Equal(3, map.GetHeightmap().width);
        Assert.Equal(2, map.SampleHeightByFormula(Vector3.zero, new Vector3(1, 1, 0), new Vector3(0, 0, 1), 2, 5));
        map.SetData(new float[4], 3);
        // Four values for a 3 by 3 grid leave all nine heights zero.
        Assert.Equal(new float[9], map.GetHeights());

        Texture2D Tex() => new Texture2D(4, 4, TextureFormat.RFloat, 1, true);
        var splats = new TerrainSplats();
        splats.splatItemList.Add(new TerrainSplatItem { splatTexture = Tex(), normalScale = 0.5f });
        splats.splatItemList.Add(new TerrainSplatItem { splatTexture = Tex(), normalMap = Tex(), normalScale = 0.5f });
        var material = new Material(Shader.Find("Terrain"));
        splats.ApplyForRendering(material);
        // There are two splat layers, one normal-map layer because only the second item has a
        // normal map, and no mask array because no item sets one.
        Assert.Equal(2, ((Texture2DArray)material.GetTexture(TerrainShaderID.SplatTexture2DArray)).depth);
        Assert.Equal(1, ((Texture2DArray)material.GetTexture(TerrainShaderID.NormalMap2DArray)).depth);
        Assert.Null(material.GetTexture(TerrainShaderID.MaskMap2DArray));
        var info = material.GetVectorArray(TerrainShaderID.TerrainSplatInfoArray);
        // The info array holds three vectors for each of the MaxSplatCount slots.
        Assert.Equal(TerrainCore.MaxSplatCount * 3, info.Length);
        Assert.Equal(Vector4.zero, info[0]);
        Assert.Equal(0, info[1].x);
        Assert.Equal(new Vector4(0, 0, 1, 0), info[3]);
        // The 0.5 normal scale shows only in the second item's vectors, which start at index 3;
        // the first item has no normal map and keeps 0.
        Assert.Equal(0.5f, info[4].x);
    }
    // An actor whose skinned body (extents 1) has a MeshAttach entry of the given mesh guid.
    static ActorRender MeshActor(string name, int guid, out SkinnedMeshRenderer body)
    {
        var go = new GameObject(name);
        // Built inactive, so ActorRender is enabled only after its attachments and render list are
        // filled.
        go.SetActive(false);
        body = new GameObject(name + "_Body").AddComponent<SkinnedMeshRenderer>();
        body.transform.SetParent(go.transform);
        // Size 2 gives the extents 1 named above.
        body.bounds = new Bounds(Vector3.zero, Vector3.one * 2);
        var ar = go.AddComponent<ActorRender>();
        ar.materialAttach = go.AddComponent<MaterialAttach>();
        ar.meshAttach = go.AddComponent<MeshAttach>();
        ar.meshAttach.meshs = new[] { new MeshAttach.MeshItem { renderer = body, guidStrId = guid } };
        ar.renderList.Add(new ActorRender.RenderItem { renderer = body });
        go.SetActive(true);
        return ar;
    }

    [Fact]
    public void ATinyActorStopsRenderingAndRendersAgainNearTheCamera()
    {
        EngineLoop.Reset();
        WebGLActors.Initialize();
        // WebGLActors.Update runs on each Step through BeforeUpdate; the finally block's Reset and
        // OnGameStop undo this.
        EngineLoop.BeforeUpdate += WebGLActors.Update;
        try
        {
            Cameras.mainCameraPosition = Vector3.zero;
            Cameras.mainCameraFOV = 90f;
            var actor = MeshActor("Tiny", 0, out var body);
            actor.SetIsUseLODCulling(true, 0);
            // At 60 units, a body with extents 1 is small enough under a 90° view for LOD culling
            // to turn it off; at 4 units it renders again.
            actor.transform.position = new Vector3(0, 0, 60);
            EngineLoop.Step();
            Assert.True(body.forceRenderingOff);
            actor.transform.position = new Vector3(0, 0, 4);
            EngineLoop.Step();
            Assert.False(body.forceRenderingOff);
        }
        finally { EngineLoop.Reset(); WebGLActors.OnGameStop(); }
    }

    [Fact]
    public void AChangedBodyRendersOnceItsMeshIsIn()
    {
        EngineLoop.Reset();
        Directory.CreateDirectory(Path.Combine(Application.streamingAssetsPath, "rt_part"));
        File.WriteAllText(Path.Combine(Application.streamingAssetsPath, "rt_part", "robe.mesh"), "");
        // The tab-separated database line maps g1 to the robe.mesh file in the rt_part bundle.
        File.WriteAllText(Path.Combine(Application.streamingAssetsPath, "WebGLDatabase.txt"), "g1\trt_part\trobe.mesh");
        // Setting WebGLDatabase's private static paths to null drops any table read earlier, so
        // the file written above is the one that counts.
        typeof(WebGLDatabase).GetField("paths", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        var strings = ScriptableObject.CreateInstance<WebGLStringPoolSetting>();
        // The pool holds g0 and g1 for the two MeshActor guids, 0 and 1.
        strings.strings.AddRange(new[] { "g0", "g1" });
        StringPool.ReadDataInSo(strings);
        var hero = MeshActor("Knight", 0, out var body);
        hero.SetUseMeshLODLevel(0);
        EngineLoop.BeforeUpdate += ChangeSkinBones.Upate;
        // Upate runs each frame through BeforeUpdate and drives the async change of the Knight's
        // body to the Robe's mesh.
        ChangeSkinBones.ChangeSkinAllPartAsync(hero.gameObject.AddComponent<ChangeSkin>(), MeshActor("Robe", 1, out _), null, null, 7, 0, 0);
        EngineLoop.Run(5);
        // Five frames are enough to load robe.mesh, whose name becomes the body's shared mesh
        // name, and the body renders.
        Assert.Equal("robe", body.sharedMesh.name);
        Assert.False(body.forceRenderingOff);
        EngineLoop.Reset();
    }
}
