/*
 * Loads scene lightmap textures from asset bundles in two stages, a low-resolution LOD set and
 * then the full set, and writes them into the scene's lightmap colour slots. Initialize turns id
 * arrays into per-index load entries. LoadLightmaps chooses a set, and Update polls TexturePools
 * until every entry has a texture, then applies them and fires the callback once. The full set can
 * only start after the LOD set has finished. OnDestroy returns loaded textures to the pool.
 */
using System;
using System.Collections.Generic;
using SrpEngine;
using SrpEngine.WebGL;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLightmap
{
    private class LoadItem
    {
        public string abName;
        public string assetName;
        public LoadState loadState;
        public Texture2D texture;
        public int lightmapIndex;
    }

    /// <summary>
    /// Used both per entry and for the overall request.
    /// </summary>
    public enum LoadState
    {
        None,
        WaitLoad,
        Loading,
        LoadSucc,
    }

    private bool isInitialized;
    private List<LoadItem> loadAssetList = new List<LoadItem>();
    private List<LoadItem> loadLodAssetList = new List<LoadItem>();

    private LoadState loadState;

    private Action<bool> loadCompleteCallback;
    private bool isUseLod;

    private string unitySceneBundleName;

    /// <summary>
    /// Does nothing outside asset-bundle mode or when either array is null, which leaves the
    /// instance uninitialized so later loads report false. Ids that do not resolve are skipped.
    /// Each entry keeps its array position as the lightmap slot, so a skipped id leaves a gap.
    /// </summary>
    public void Initialize(int[] lightmapGuidStrIds, int[] lightmapGuidStrIdsLod)
    {
        if (!SystemInfos.GetIsAssetBundle() || lightmapGuidStrIds == null || lightmapGuidStrIdsLod == null)
        {
            return;
        }

        if (lightmapGuidStrIds.Length >= 2)
        {
            Debug.LogErrorFormat("[SceneLightmap] 通知道美术处理成了一张光照贴图");
        }

        isInitialized = true;
        for (int i = 0; i < lightmapGuidStrIds.Length; i++)
        {
            string abName;
            string assetName;
            if (!WebGLDatabase.GuidToPath(lightmapGuidStrIds[i], out abName, out assetName))
            {
                continue;
            }

            LoadItem loadItem = new LoadItem();
            loadItem.abName = abName;
            loadItem.assetName = assetName;
            loadItem.lightmapIndex = i;
            loadItem.loadState = LoadState.None;
            loadAssetList.Add(loadItem);
        }

        for (int i = 0; i < lightmapGuidStrIdsLod.Length; i++)
        {
            string abName;
            string assetName;
            if (!WebGLDatabase.GuidToPath(lightmapGuidStrIdsLod[i], out abName, out assetName))
            {
                continue;
            }

            LoadItem loadItem = new LoadItem();
            loadItem.abName = abName;
            loadItem.assetName = assetName;
            loadItem.lightmapIndex = i;
            loadItem.loadState = LoadState.None;
            loadLodAssetList.Add(loadItem);
        }

        loadState = LoadState.None;
    }


    /// <summary>
    /// Releases only textures that finished loading; entries still loading are not released.
    /// </summary>
    public void OnDestroy()
    {
        if (!isInitialized)
        {
            return;
        }

        isInitialized = false;

        foreach (var loadItem in loadAssetList)
        {
            if (loadItem.loadState == LoadState.LoadSucc)
            {
                TexturePools.Instance.ReleaseTexture(loadItem.abName, loadItem.assetName);
            }
        }

        foreach (var loadItem in loadLodAssetList)
        {
            if (loadItem.loadState == LoadState.LoadSucc)
            {
                TexturePools.Instance.ReleaseTexture(loadItem.abName, loadItem.assetName);
            }
        }
    }

    public void Update()
    {
        if (!isInitialized)
        {
            return;
        }

        UpdateLoadLightmaps();
    }


    /// <summary>
    /// Call with isUseLod true first and false afterwards; the full set is refused with an error
    /// while the overall state is not LoadSucc. In that case the callback is not called.
    /// </summary>
    public void LoadLightmaps(string unitySceneBundleName, bool isUseLod, Action<bool> loadCompleteCallback)
    {
        if (!isInitialized)
        {
            if (loadCompleteCallback != null)
            {
                loadCompleteCallback(false);
            }
            return;
        }

        if (!isUseLod && loadState != LoadState.LoadSucc)
        {
            Debug.LogErrorFormat("[SceneLightmap] LoadLightmaps失败，清晰图必须在LOD加载完成后才能启动, {0}, {1}", unitySceneBundleName, loadState);
            return;
        }

        this.isUseLod = isUseLod;
        this.unitySceneBundleName = unitySceneBundleName;

        // No LOD entries: the stage is marked finished at once and the callback gets false, with
        // no textures applied, so the full set can still start.
        if (isUseLod && loadLodAssetList.Count <= 0)
        {
            Debug.LogErrorFormat("[SceneLightmap] 资源需要重新提取, 否则将影响渲染效果! {0}", unitySceneBundleName);
            loadState = LoadState.LoadSucc;
            if (loadCompleteCallback != null)
            {
                loadCompleteCallback(false);
            }
        }
        else
        {
            loadState = LoadState.WaitLoad;
            this.loadCompleteCallback = loadCompleteCallback;
        }

        UpdateLoadLightmaps();
    }

    /// <summary>
    /// Polls until every entry of the chosen list is LoadSucc. TryGetOrLoadTexture returns null
    /// while pending, so such entries stay Loading and are retried on each Update. An empty list
    /// counts as complete immediately.
    /// </summary>
    private void UpdateLoadLightmaps()
    {
        if (loadState != LoadState.WaitLoad && loadState != LoadState.Loading)
        {
            return;
        }

        int loadedCount = 0;
        loadState = LoadState.Loading;
        List<LoadItem> loadList = isUseLod ? loadLodAssetList : loadAssetList;
        WebGLLoadUtility.LoadPriority loadPriority = isUseLod ? WebGLLoadUtility.LoadPriority.LIGHTMAP_LOD : WebGLLoadUtility.LoadPriority.HIGH1_LIGHTMAP;
        for (int i = 0; i < loadList.Count; i++)
        {
            var loadItem = loadList[i];
            if (loadItem.loadState == LoadState.None || loadItem.loadState == LoadState.Loading)
            {
                loadItem.loadState = LoadState.Loading;
                Texture2D assetObj = TexturePools.Instance.TryGetOrLoadTexture(loadItem.abName, loadItem.assetName, loadPriority) as Texture2D;
                if (null != assetObj)
                {
                    loadItem.texture = assetObj;
                    loadItem.loadState = LoadState.LoadSucc;
                }
            }

            if (loadItem.loadState == LoadState.LoadSucc)
            {
                loadedCount++;
            }
        }

        // Once complete, the textures are applied and the callback is cleared so it fires only
        // once.
        if (loadedCount >= loadList.Count)
        {
            loadState = LoadState.LoadSucc;

            ApplyLightmaps(loadList);
            if (loadCompleteCallback != null)
            {
                loadCompleteCallback(true);
                loadCompleteCallback = null;
            }
        }
    }

    /// <summary>
    /// Only replaces the colour texture of lightmap slots the scene already has; out-of-range slots
    /// are logged and skipped. The array is assigned back so the edits take effect.
    /// </summary>
    private void ApplyLightmaps(List<LoadItem> loadList)
    {
        LightmapData[] lightmapDatas = LightmapSettings.lightmaps;
        foreach (var loadItem in loadList)
        {
            if (loadItem.lightmapIndex < 0 || loadItem.lightmapIndex >= lightmapDatas.Length)
            {
                Debug.LogErrorFormat("[SceneLightmap] ApplyLightmaps失败，请重新提取场景光照贴图数据, {0}", unitySceneBundleName);
                continue;
            }

            lightmapDatas[loadItem.lightmapIndex].lightmapColor = loadItem.texture;
        }

        LightmapSettings.lightmaps = lightmapDatas;
    }
}
