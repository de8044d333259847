/*
 * Pairs each culling MeshRenderer with its mesh filter and mesh id, then loads meshes on demand.
 * TryLoadMesh hides the renderer and starts a bundle load. The load callback sets the mesh and
 * shows the renderer again, and TryCancelLoadMesh releases a load still pending. pendingCount
 * tracks loads in flight, and Update fires the high-priority callback once that count reaches
 * zero.
 */
using System;
using System.Collections.Generic;
using SrpEngine.WebGL;
using UnityEngine;

/// <summary>
/// Streams the scene's meshes from bundles for renderers that become visible, and cancels loads
/// of renderers hidden again before their mesh arrived.
/// </summary>
public class SceneMeshLoader
{
    private class MeshItem
    {
        public MeshFilter meshFilter;
        public int meshId;
        /// <summary>
        /// -1 means no load is in flight. Zero or more is the id returned by AssetLoadPools.
        /// </summary>
        public int loadId = -1;
        public bool loaded;
    }

    private Dictionary<MeshRenderer, MeshItem> items = new Dictionary<MeshRenderer, MeshItem>();
    private Action<bool> highPriorityLoaded;
    private int pendingCount;

    public bool InitializeMeshRenderers(SceneCullingModels owner, string abFolderName, Action<bool> highPriorityLoaded)
    {
        int[] meshIds = owner.meshIds;
        List<MeshFilter> meshFilters = ListPool<MeshFilter>.Get();
        owner.GetCullingMeshFilters(meshFilters);
        // Ids pair with mesh filters by index, so the counts must match. On a mismatch nothing is
        // mapped, yet the callback is still stored.
        bool valid = null != meshIds && meshIds.Length == meshFilters.Count;
        if (valid)
        {
            for (int i = 0; i < meshFilters.Count; i++)
            {
                MeshRenderer renderer = meshFilters[i].GetComponent<MeshRenderer>();
                if (null != renderer && !items.ContainsKey(renderer))
                    items.Add(renderer, new MeshItem { meshFilter = meshFilters[i], meshId = meshIds[i] });
            }
        }
        else
        {
            Debug.LogErrorFormat("[SceneMeshLoader] mesh count mismatch, {0}", abFolderName);
        }
        ListPool<MeshFilter>.Release(meshFilters);
        this.highPriorityLoaded = highPriorityLoaded;
        return valid;
    }

    public void TryLoadMesh(MeshRenderer renderer)
    {
        MeshItem item;
        // Skips renderers already loaded or already loading, so repeated calls start only one
        // load.
        if (null == renderer || !items.TryGetValue(renderer, out item) || item.loaded || item.loadId >= 0)
            return;
        string abName, assetName;
        // An id with no known bundle path starts nothing and leaves pendingCount unchanged.
        if (!WebGLDatabase.GuidToPath(item.meshId, out abName, out assetName))
            return;
        // The renderer is kept off under the ForceOffMesh reason until the load callback turns it
        // back on.
        RendererVisibles.SetForceRenderingOff(renderer, true, RendererVisibles.RenderingReason.ForceOffMesh);
        pendingCount++;
        item.loadId = AssetLoadPools.LoadAsset(abName, assetName, typeof(Mesh), (id, obj) =>
        {
            // A callback whose id no longer matches comes from a cancelled load. It is ignored, so
            // it neither sets the mesh nor decrements pendingCount a second time.
            if (item.loadId != id)
                return;
            pendingCount--;
            item.loaded = true;
            item.meshFilter.sharedMesh = obj as Mesh;
            RendererVisibles.SetForceRenderingOff(renderer, false, RendererVisibles.RenderingReason.ForceOffMesh);
        }, WebGLLoadUtility.LoadPriority.medium);
    }

    public void TryCancelLoadMesh(MeshRenderer renderer)
    {
        MeshItem item;
        if (null == renderer || !items.TryGetValue(renderer, out item) || item.loaded || item.loadId < 0)
            return;
        AssetLoadPools.Release(item.loadId);
        item.loadId = -1;
        // A cancelled load counts as finished for pendingCount, so renderers hidden again do not
        // hold back the high-priority callback.
        pendingCount--;
    }

    /// <summary>
    /// Reports once that the meshes first asked for have all arrived.
    /// </summary>
    public void Update()
    {
        // If no load was started before the first Update, pendingCount is 0 and the callback fires
        // at once.
        if (null != highPriorityLoaded && pendingCount <= 0)
        {
            Action<bool> done = highPriorityLoaded;
            // Cleared before the call, so the callback fires only once even if loads start later.
            highPriorityLoaded = null;
            done(true);
        }
    }

    public void OnDestroy()
    {
        foreach (var item in items.Values)
        {
            if (item.loadId >= 0)
                AssetLoadPools.Release(item.loadId);
        }
        items.Clear();
        highPriorityLoaded = null;
    }
}
