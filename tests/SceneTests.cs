/*
 * Builds a throwaway scene bundle on disk and checks that SceneLoads brings it in through the
 * frame loop, fills meshes, materials and lightmaps from string-pool ids, and lets SceneOptimize
 * switch renderers by camera distance. The StringPool is filled from a setting, WebGLDatabase.txt
 * maps each pool string to a folder and file name, and the cached database paths are cleared; only
 * after all three does the scene load. EngineLoop.Reset at the start and end keeps frame-loop
 * state from carrying between tests.
 */
using System.IO;
using System.Linq;
using SrpEngine.WebGL;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Scenes loaded from their bundles in the frame loop.
public class SceneTests
{
    /// <summary>
    /// Builds one scene node as JSON in single quotes, which are turned into double quotes later; x
    /// sets the node's local position along x, and the renderer takes lightmap index 0.
    /// </summary>
    static string Model(string name, int x) =>
        "{'name': '" + name + "', 'components': [{'type': 'UnityEngine.Transform', 'localPosition': {'x': " + x + "}}, " +
        "{'type': 'UnityEngine.MeshFilter'}, {'type': 'UnityEngine.MeshRenderer', 'lightmapIndex': 0}]}";

    [Fact]
    public void SceneFromItsBundleLoadsMeshesMaterialsAndLightmapThenCullsByCameraDistance()
    {
        EngineLoop.Reset();
        // Guid strings 0.. name the meshes, the material and the lightmaps (full, then LOD).
        string dir = Path.Combine(Path.GetTempPath(), "scene-" + System.Guid.NewGuid().ToString("N"));
        var files = new[] { "demo/scenemeshs/near.mesh", "demo/scenemeshs/far.mesh", "demo_main/stone.mat", "demo_main/lm.png", "demo_main/lm_lod.png" };
        var setting = ScriptableObject.CreateInstance<WebGLStringPoolSetting>();
        foreach (var f in files)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, f)));
            // Empty files are enough here, since the names asserted below ("near", "stone", "lm")
            // match these file names.
            File.WriteAllText(Path.Combine(dir, f), "");
            setting.strings.Add(f);
        }
        StringPool.ReadDataInSo(setting);
        // Each line is pool string, tab, directory, tab, file name, for example
        // "demo/scenemeshs/near.mesh", then dir joined with "demo/scenemeshs", then "near.mesh".
        File.WriteAllLines(Path.Combine(Application.streamingAssetsPath, "WebGLDatabase.txt"), files.Select(f => f + "\t" + Path.Combine(dir, Path.GetDirectoryName(f)) + "\t" + Path.GetFileName(f)));
        // Sets the private static paths field to null so a table read earlier in the process is
        // not reused.
        typeof(WebGLDatabase).GetField("paths", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        // Near sits at x 10 and far at x 200; with the camera at the origin far starts hidden, and
        // moving the camera to x 200 swaps the two.
        File.WriteAllText(Path.Combine(dir, "demo_main", "demo.unity"), ("[{'name': 'Main', 'components': [{'type': '" + typeof(SceneOptimize).Name + "', " +
            "'cullingDisTypes': ['Cull30', 'Cull30', 'Cull30', 'Cull30'], 'meshIds': [0, 1], 'materialIds': [2, 2], 'lightmapGuidStrIds': [3], 'lightmapGuidStrIdsLod': [4]}], " +
            "'children': [{'name': 'Models', 'children': [" + Model("near", 10) + ", " + Model("far", 200) + "]}]}]").Replace('\'', '"'));
        var camera = new GameObject("camera", typeof(Camera)) { tag = "MainCamera" };

        bool? done = null;
        // The callback sets done; Assert.True on a bool? that is still null fails, so a load that
        // never reports within ten frames fails the test.
        SceneLoads.LoadScene(Path.Combine(dir, "demo_main"), "demo", LoadSceneMode.Additive, loaded => done = loaded);
        for (int i = 0; i < 10 && done == null; i++) EngineLoop.Step();
        Assert.True(done);
        var models = GameObject.Find("Main/Models").transform;
        MeshRenderer near = models.GetChild(0).GetComponent<MeshRenderer>(), far = models.GetChild(1).GetComponent<MeshRenderer>();
        Assert.Equal("near", near.GetComponent<MeshFilter>().sharedMesh.name);
        Assert.Equal("stone", near.sharedMaterial.name);
        Assert.Equal("lm", LightmapSettings.lightmaps[0].lightmapColor.name);
        Assert.True(far.forceRenderingOff);

        camera.transform.position = new Vector3(200, 0, 0);
        // Two frames give the culling time to react to the camera move.
        EngineLoop.Run(2);
        Assert.True(near.forceRenderingOff);
        Assert.False(far.forceRenderingOff);
        Assert.Equal("far", far.GetComponent<MeshFilter>().sharedMesh.name);
        EngineLoop.Reset();
        Directory.Delete(dir, true);
    }
}
