using System;
using SrpEngine.WebGL;
using UnityEngine;

/// <summary>
/// On the scene root: holds the baked culling tiers, mesh, material and lightmap ids, starts the
/// scene's mesh, material and lightmap loading, and runs the scene's distance culling each frame.
/// </summary>
public class SceneOptimize : MonoBehaviour, ISceneOptimize
{
    /// <summary>
    /// Cull30 to Cull300 index the ten culling distances; MAX and CullNone are never culled.
    /// </summary>
    public enum CameraCullingDisType
    {
        Cull30,
        Cull50,
        Cull70,
        Cull90,
        Cull120,
        Cull150,
        Cull180,
        Cull220,
        Cull260,
        Cull300,
        MAX,
        CullNone,
    }

    public CameraCullingDisType[] cullingDisTypes;
    public int[] meshSizeTypes;
    public int[] meshIds;
    public int[] materialIds;
    public int[] lightmapGuidStrIds;
    public int[] lightmapGuidStrIdsLod;

    private SceneCullingModels cullingModels = new SceneCullingModels();
    private SceneLightmap sceneLightmap = new SceneLightmap();
    // Set once the LOD lightmaps answered: the next Update starts the full ones.
    private string lightmapBundleName;
    private Action<bool> onLightmapsLoaded;

    // Awake, so that the scene is ready when SceneLoads starts its loading.
    void Awake()
    {
        cullingModels.Initialize(gameObject, cullingDisTypes, meshSizeTypes, meshIds, materialIds);
        sceneLightmap.Initialize(lightmapGuidStrIds, lightmapGuidStrIdsLod);
    }

    /// <summary>
    /// Starts mesh, material and lightmap loading from the scene bundle, then culling. onLoaded
    /// answers false at the first load that fails, or true once all three are in. SceneLightmap
    /// starts the full lightmaps only after its LOD pass has answered, so that pass comes first.
    /// </summary>
    public void StartLoad(string unitySceneBundleName, Action<bool> onLoaded)
    {
        Action<bool> onLoad = ISceneOptimize.AnswerOnce(3, onLoaded);
        cullingModels.StartLoadMesh(unitySceneBundleName, onLoad);
        cullingModels.StartLoadMaterial(unitySceneBundleName, false, onLoad);
        onLightmapsLoaded = onLoad;
        sceneLightmap.LoadLightmaps(unitySceneBundleName, true, lodLoaded => lightmapBundleName = unitySceneBundleName);
        cullingModels.StartCullingForLoad();
    }

    void Update()
    {
        cullingModels.Update();
        cullingModels.UpdateAssetLoader();
        sceneLightmap.Update();
        if (null != lightmapBundleName)
        {
            string bundleName = lightmapBundleName;
            lightmapBundleName = null;
            sceneLightmap.LoadLightmaps(bundleName, false, onLightmapsLoaded);
        }
    }

    void OnDestroy()
    {
        cullingModels.OnDestroy();
        sceneLightmap.OnDestroy();
    }
}
