/*
 * Maps each culling renderer to a material id at initialisation, then hands out materials on
 * demand. Culling queues a render item with TryLoadMaterial. Once StartLoadMaterial has run, each
 * Update fetches the shared material for the queued items, assigns it and lets the item render.
 * Fetched materials are kept by id and all released in OnDestroy.
 */
using System;
using System.Collections.Generic;
using SrpEngine.WebGL;
using UnityEngine;

/// <summary>
/// Gives the scene's renderers their materials from the shared material pool, and lets a renderer
/// draw once its material is ready.
/// </summary>
public class SceneMaterialLoader
{
    /// <summary>
    /// Maps each renderer to its material id and is filled by InitializeMeshRenderers. Items whose
    /// renderer is missing here are dropped from the queue.
    /// </summary>
    private Dictionary<Renderer, int> materialIdDic = new Dictionary<Renderer, int>();
    /// <summary>
    /// Materials already taken from the pool, keyed by id, so each id is fetched once and released
    /// once.
    /// </summary>
    private Dictionary<int, Material> usedMaterials = new Dictionary<int, Material>();
    private MaterialAttach materialAttach;
    private bool isStarted;
    private List<SceneCullingModels.CullingItem.CullingRenderItem> waitList = new List<SceneCullingModels.CullingItem.CullingRenderItem>();

    public bool InitializeMeshRenderers(SceneCullingModels owner, string sceneBundleName, MaterialAttach attach)
    {
        materialAttach = attach;
        int[] materialIds = owner.materialIds;
        List<MeshFilter> meshFilters = ListPool<MeshFilter>.Get();
        owner.GetCullingMeshFilters(meshFilters);
        // Ids pair with mesh filters by index, so the counts must match. On a mismatch no renderer
        // is mapped and false is returned.
        bool valid = null != materialIds && materialIds.Length == meshFilters.Count;
        if (valid)
        {
            for (int i = 0; i < meshFilters.Count; i++)
            {
                Renderer renderer = meshFilters[i].GetComponent<Renderer>();
                // A renderer that appears twice keeps the id of its first mesh filter.
                if (null != renderer && !materialIdDic.ContainsKey(renderer))
                    materialIdDic.Add(renderer, materialIds[i]);
            }
        }
        else
        {
            Debug.LogErrorFormat("[SceneMaterialLoader] material count mismatch, {0}", sceneBundleName);
        }
        ListPool<MeshFilter>.Release(meshFilters);
        return valid;
    }

    public void StartLoadMaterial(string sceneBundleName, bool isUseLod, Action<bool> done)
    {
        isStarted = true;
        // Runs one pass right away. Items whose material is not ready stay queued for later
        // Updates, yet done still answers true.
        Update();
        done(true);
    }

    public void TryLoadMaterial(SceneCullingModels.CullingItem.CullingRenderItem item)
    {
        if (!waitList.Contains(item))
            waitList.Add(item);
    }

    public void TryCancelLoadMaterial(SceneCullingModels.CullingItem.CullingRenderItem item)
    {
        waitList.Remove(item);
    }

    public void Update()
    {
        if (!isStarted)
            return;
        // Walks backwards so that RemoveAt does not skip the item after the one removed.
        for (int i = waitList.Count - 1; i >= 0; i--)
        {
            var item = waitList[i];
            int id;
            if (null == item.renderer || !materialIdDic.TryGetValue(item.renderer, out id))
            {
                waitList.RemoveAt(i);
                continue;
            }
            Material material;
            // Also fetches again when the cached entry compares equal to null, such as a destroyed
            // material.
            if (!usedMaterials.TryGetValue(id, out material) || null == material)
            {
                material = MaterialDatas.GetSharedMaterial(id);
                // The pool has no material for this id yet, so the item stays queued and is tried
                // again next Update.
                if (null == material)
                    continue;
                usedMaterials[id] = material;
            }
            item.renderer.sharedMaterial = material;
            item.SetIsMaterialCanRendering(true);
            waitList.RemoveAt(i);
        }
    }

    public void OnDestroy(SceneCullingModels owner)
    {
        // Releases once per id, matching the single fetch per id made in Update.
        foreach (int id in usedMaterials.Keys)
            MaterialDatas.ReleaseSharedMaterial(id);
        usedMaterials.Clear();
        waitList.Clear();
        materialIdDic.Clear();
    }
}
