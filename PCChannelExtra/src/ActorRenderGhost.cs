/*
 * Keeps cloned copies of an actor's renderers, called ghosts, keyed by the original renderer; each
 * ghost is drawn in a shadow role, an occlusion role, or both. SetRendererActFlag creates a ghost
 * on first activation, sets its rendering layer bits and material, and marks the ghost meshes
 * dirty. The next Update then swaps each ghost's mesh for the lowest-detail mesh listed in the
 * MeshAttach, using asynchronous asset loads. Clear and OnDestroy destroy every ghost, release
 * their loaded meshes and return the bookkeeping items to a pool shared by all instances.
 */
using System.Collections.Generic;
using System;
using SrpEngine;
using SrpEngine.WebGL;
using UnityEngine;
using UnityEngine.Rendering;

/// <summary>
/// 渲染对象的影子副本，用于实现阴影或遮挡（透视）效果
/// </summary>
public class ActorRenderGhost
{
    /// <summary>
    /// Bit values combined in GhostRendererItem.ghostActFlag, so one ghost can hold both roles
    /// (value 3).
    /// </summary>
    public enum GhostActFlag
    {
        Shadow = 1,
        Occlusion = 2,
    }

    private class GhostRendererItem
    {
        public Renderer orignalRenderer;
        public Renderer renderer;

        /// <summary>
        /// meshGuidStrId is the mesh id last requested for the ghost and assetItemId the pool
        /// handle to release; 0 means none.
        /// </summary>
        public int ghostActFlag = 0;
        public int meshGuidStrId = 0;

        public int assetItemId = 0;

        public void Clear()
        {
            orignalRenderer = null;
            renderer = null;

            ghostActFlag = 0;
            meshGuidStrId = 0;

            assetItemId = 0;
        }
    }

    // 映射关系: original object --> Ghost object
    private Dictionary<Renderer, GhostRendererItem> ghostRendererDic;

    private bool isGhostMeshDirty = false;
    private MeshAttach meshAttach = null;

    private SkinnedMeshRenderer bodyGhostrRenderer = null;

    private Material occlusionMat = null;

    public ActorRenderGhost(MeshAttach meshAttach)
    {
        this.meshAttach = meshAttach;
        this.ghostRendererDic = new Dictionary<Renderer, GhostRendererItem>();
    }

    public void OnDestroy()
    {
        TryReleaseAllGhostLodMesh();
    }

    public void Clear()
    {
        TryReleaseAllGhostLodMesh();
    }

    public void Update()
    {
        if (isGhostMeshDirty)
        {
            isGhostMeshDirty = false;
            foreach (var pair in ghostRendererDic)
            {
                TryLoadGhostLodMesh(pair.Value);
            }
        }
    }

    public SkinnedMeshRenderer GetBodyGhostRenderer()
    {
        return bodyGhostrRenderer;
    }

    public void SetOccclusionMat(Material occlusionMat)
    {
        this.occlusionMat = occlusionMat;
    }

    public void SetGhostMeshDirty()
    {
        this.isGhostMeshDirty = true;
    }

    public void SetRendererActFlag(Renderer orignalRenderer, GhostActFlag ghostActFlag, bool isActive)
    {
        GhostRendererItem item;
        // A ghost is created only when a role is being turned on; turning a role off for an
        // unknown renderer falls through to the null check and returns.
        if (!ghostRendererDic.TryGetValue(orignalRenderer, out item) && isActive)
        {
            item = ghostRendererItemPool.Get();
            item.orignalRenderer = orignalRenderer;
            ghostRendererDic.Add(orignalRenderer, item);

            GameObject orignalObject = orignalRenderer.gameObject;
            // The clone is placed beside the original, under the same transform parent.
            GameObject ghostObject = GameObject.Instantiate(orignalObject, orignalRenderer.transform.parent);
            Renderer ghostRenderer = ghostObject.GetComponent<Renderer>();
            item.renderer = ghostRenderer;

            if ((orignalRenderer as Renderer).gameObject.name == "Body")
            {
                // Only an object named Body fills the body ghost; the cast yields null if that
                // renderer is not skinned.
                bodyGhostrRenderer = ghostRenderer as SkinnedMeshRenderer;
            }

            if (SystemInfos.GetIsDebugMode())
            {
                ghostRenderer.gameObject.name = string.Format("{0}(ghost)", orignalObject.name);
            }
            ghostRenderer.reflectionProbeUsage = ReflectionProbeUsage.Off;
            if ((ghostRenderer as SkinnedMeshRenderer) != null)
            {
                (ghostRenderer as SkinnedMeshRenderer).quality = SkinQuality.Bone1;
            }

            UnityObjectUtility.RemoveAllChild(ghostRenderer.gameObject);
        }

        if (null == item) { return; }

        Renderer renderer = item.renderer;
        // Layer bits change only on a real transition, so repeating the same call neither
        // reapplies the material nor marks meshes dirty.
        if (isActive && (item.ghostActFlag & (int)ghostActFlag) == 0)
        {
            if (ghostActFlag == GhostActFlag.Shadow)
            {
                renderer.renderingLayerMask |= 4u;
            }
            else if (ghostActFlag == GhostActFlag.Occlusion)
            {
                RenderPipelineUtil.TryUseEditorShaderInEditorAbMode(occlusionMat);
                renderer.sharedMaterial = occlusionMat;
                renderer.renderingLayerMask |= 1u;
            }
            // 加载ghost的低精度Mesh 
            isGhostMeshDirty = true;
        }
        // Example: with flags 3 (both roles), turning Shadow off clears mask bit 4 and leaves the
        // flags at 2.
        if (!isActive && (item.ghostActFlag & (int)ghostActFlag) != 0)
        {
            if (ghostActFlag == GhostActFlag.Shadow)
            {
                renderer.renderingLayerMask &= ~4u;
            }
            else if (ghostActFlag == GhostActFlag.Occlusion)
            {
                renderer.renderingLayerMask &= ~1u;
            }
        }
        if (isActive)
        {
            item.ghostActFlag |= (int)ghostActFlag;
        }
        else
        {
            item.ghostActFlag &= ~((int)ghostActFlag);
        }
    }

    private void TryLoadGhostLodMesh(GhostRendererItem ghostRendererItem)
    {
        if (null == meshAttach) { return; }

        for (int i = 0; i < meshAttach.meshs.Length; i++)
        {
            MeshAttach.MeshItem meshItem = meshAttach.meshs[i];
            if (meshItem.renderer != ghostRendererItem.orignalRenderer) { continue; }

            int meshId = meshItem.guidStrId;
            // Lowest detail wins: Lod2 if set, else Lod1, else the base mesh id.
            if (meshItem.guidStrIdLod2 > 0)
            {
                meshId = meshItem.guidStrIdLod2;
            }
            else if (meshItem.guidStrIdLod1 > 0)
            {
                meshId = meshItem.guidStrIdLod1;
            }

            // 要加载的Mesh降低，已经加载的要释放
            if (ghostRendererItem.meshGuidStrId != meshId)
            {
                // The mesh is loaded again only when the chosen id differs from the one already
                // requested, and the old asset handle is released first so the previous mesh is
                // not held alongside the new one.
                string path;
                string fileName;
                // If the id cannot be resolved nothing changes, and the next dirty Update tries
                // again.
                if (WebGLDatabase.GuidToPath(meshId, out path, out fileName))
                {
                    if (ghostRendererItem.assetItemId > 0)
                    {
                        AssetLoadPools.Release(ghostRendererItem.assetItemId);
                    }
                    ghostRendererItem.assetItemId = AssetLoadPools.LoadAsset(path, fileName, typeof(Mesh), delegate (int assetItemId, UnityEngine.Object mesh)
                    {
                        // A load that finishes after the ghosts were released finds the pooled
                        // item's renderer cleared, or the ghost destroyed, and hands the asset
                        // straight back.
                        if (null == ghostRendererDic || null == ghostRendererItem.renderer)
                        {
                            AssetLoadPools.Release(assetItemId);
                            return;
                        }

                        ghostRendererItem.assetItemId = assetItemId;

                        if (ghostRendererItem.renderer is SkinnedMeshRenderer)
                        {
                            (ghostRendererItem.renderer as SkinnedMeshRenderer).sharedMesh = mesh as Mesh;
                        }
                        else if (ghostRendererItem.renderer is MeshRenderer)
                        {
                            MeshFilter meshFilter = ghostRendererItem.renderer.GetComponent<MeshFilter>();
                            if (null != meshFilter)
                            {
                                meshFilter.sharedMesh = mesh as Mesh;
                            }
                        }
                    }, WebGLLoadUtility.LoadPriority.medium);
                    // Recorded when the load is issued, not when it completes, so later dirty
                    // passes do not request the same mesh again.
                    ghostRendererItem.meshGuidStrId = meshId;
                }
            }
        }
    }

    private void TryReleaseAllGhostLodMesh()
    {
        // Ghost objects are destroyed, their meshes released and the items returned to the pool,
        // whose release action calls Clear. The dictionary is emptied so later activations build
        // new ghosts.
        this.bodyGhostrRenderer = null;

        foreach (var pair in ghostRendererDic)
        {
            GhostRendererItem ghostRendererItem = pair.Value;
            if (null != ghostRendererItem.renderer)
            {
                UnityEngine.Object.Destroy(ghostRendererItem.renderer.gameObject);
            }
            int assetItemId = ghostRendererItem.assetItemId;
            if (assetItemId > 0)
            {
                AssetLoadPools.Release(assetItemId);
            }
            ghostRendererItemPool.Release(ghostRendererItem);
        }
        ghostRendererDic.Clear();
    }


    /// <summary>
    /// Static, so items are reused across all ActorRenderGhost instances.
    /// </summary>
    private static ObjectPool<GhostRendererItem> ghostRendererItemPool = new ObjectPool<GhostRendererItem>((ghostRendererItem) => { ghostRendererItem.Clear(); });
}
