using System;
using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// Holds the mesh ids of each LOD for an actor's renderers and streams in the mesh of the LOD
    /// level an actor renders with; levels past the last LOD render nothing.
    /// </summary>
    public class MeshAttach : MonoBehaviour
    {
        [Serializable]
        public class MeshItem
        {
            public Renderer renderer;
            public int guidStrId;
            public int guidStrIdLod1;
            public int guidStrIdLod2;
            [NonSerialized] public int loadedGuidStrId;
            [NonSerialized] public int assetItemId;
            [NonSerialized] public bool isLoading;
        }

        private const int lodCount = 3;
        private int useLodLevel = -1;
        public MeshItem[] meshs = new MeshItem[0];
        private WebGLMemory.MemoryTag memoryTag;

        public int GetUseLodLevel()
        {
            return useLodLevel;
        }

        public void SetMemoryTag(WebGLMemory.MemoryTag memoryTag)
        {
            this.memoryTag = memoryTag;
        }

        // Returns whether the level has a mesh to render.
        public bool TryDynamicEnable(int lodLevel)
        {
            useLodLevel = lodLevel;
            for (int i = 0; i < meshs.Length; i++)
            {
                // Levels past the last LOD turn the renderers off; an LOD level turns them back on.
                RendererVisibles.SetForceRenderingOff(meshs[i].renderer, lodLevel >= lodCount, RendererVisibles.RenderingReason.ObjectCulled);
            }
            if (lodLevel >= lodCount)
            {
                return false;
            }
            for (int i = 0; i < meshs.Length; i++)
            {
                LoadMesh(meshs[i]);
            }
            return true;
        }

        // True once no mesh load is outstanding.
        public bool IsCanRendering()
        {
            for (int i = 0; i < meshs.Length; i++)
            {
                if (meshs[i].isLoading)
                {
                    return false;
                }
            }
            return true;
        }

        public MeshItem GetMeshItem(Renderer renderer)
        {
            for (int i = 0; i < meshs.Length; i++)
            {
                if (meshs[i].renderer == renderer)
                {
                    return meshs[i];
                }
            }
            return null;
        }

        // Gives the renderer new mesh ids (adding an entry if it has none) and loads the current LOD's mesh.
        public void ChangeRendererUseMeshData(Renderer renderer, int guidStrId, int guidStrIdLod1, int guidStrIdLod2)
        {
            MeshItem item = GetMeshItem(renderer);
            if (null == item)
            {
                item = new MeshItem { renderer = renderer };
                Array.Resize(ref meshs, meshs.Length + 1);
                meshs[meshs.Length - 1] = item;
            }
            item.guidStrId = guidStrId;
            item.guidStrIdLod1 = guidStrIdLod1;
            item.guidStrIdLod2 = guidStrIdLod2;
            if (useLodLevel >= 0 && useLodLevel < lodCount)
            {
                LoadMesh(item);
            }
        }

        // The id of the level's mesh; a missing LOD falls back to the next finer one.
        private int GetGuid(MeshItem item)
        {
            if (useLodLevel >= 2 && item.guidStrIdLod2 > 0) return item.guidStrIdLod2;
            if (useLodLevel >= 1 && item.guidStrIdLod1 > 0) return item.guidStrIdLod1;
            return item.guidStrId;
        }

        private void LoadMesh(MeshItem item)
        {
            int guid = GetGuid(item);
            if (guid == item.loadedGuidStrId || !WebGLDatabase.GuidToPath(guid, out var path, out var fileName))
            {
                return;
            }
            if (item.assetItemId > 0)
            {
                AssetLoadPools.Release(item.assetItemId);
            }
            item.loadedGuidStrId = guid;
            item.isLoading = true;
            item.assetItemId = AssetLoadPools.LoadAsset(path, fileName, typeof(Mesh), delegate (int assetItemId, UnityEngine.Object mesh)
            {
                item.isLoading = false;
                // The mesh is in: ends ChangeSkin's hold on a changed body in bundle builds.
                RendererVisibles.SetForceRenderingOff(item.renderer, false, RendererVisibles.RenderingReason.IndividualMesh);
                if (item.renderer is SkinnedMeshRenderer skinned)
                {
                    skinned.sharedMesh = mesh as Mesh;
                }
                else if (null != item.renderer)
                {
                    MeshFilter meshFilter = item.renderer.GetComponent<MeshFilter>();
                    if (null != meshFilter)
                    {
                        meshFilter.sharedMesh = mesh as Mesh;
                    }
                }
            }, WebGLLoadUtility.LoadPriority.medium);
        }

        void OnDestroy()
        {
            for (int i = 0; i < meshs.Length; i++)
            {
                if (meshs[i].assetItemId > 0)
                {
                    AssetLoadPools.Release(meshs[i].assetItemId);
                }
            }
        }
    }
}
