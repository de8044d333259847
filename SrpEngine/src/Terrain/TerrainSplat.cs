using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

namespace SrpEngine.Terrain
{
    /// <summary>
    /// A splat item
    /// </summary>
    [Serializable]
    public class TerrainSplatItem
    {
        /// <summary>
        /// Splat texture
        /// </summary>
        public Texture2D splatTexture;

        /// <summary>
        /// The normal map of splatTexture
        /// </summary>
        public Texture2D normalMap;

        /// <summary>
        /// The mask map of splatTexture
        /// </summary>
        public Texture2D maskMap;

        /// <summary>
        /// The height of splat
        /// </summary>
        public float height;

        /// <summary>
        /// The metallic of splat
        /// </summary>
        public float metallic;

        /// <summary>
        /// The normal scale of splat
        /// </summary>
        public float normalScale = 1.0f;

        /// <summary>
        /// The roughness of slplat
        /// </summary>
        public float roughness = 1.0f;

        /// <summary>
        /// The uv of splat texture and normal map
        /// </summary>
        public Vector4 splatUV = new Vector4(1, 1, 0, 0);//.xy:tiling .zw:offset
    }

    /// <summary>
    /// Splat array
    /// </summary>
    [Serializable]
    public class TerrainSplats
    {
        /// <summary>
        /// The splat item array
        /// </summary>
        public List<TerrainSplatItem> splatItemList;

        /// <summary>
        /// SplatInfoArray
        /// </summary>
        private Vector4[] splatInfoArray;

        // Texture2DArray of splat
        private Texture2DArray splatTexture2DArray;

        // Texture2DArray of normalmap
        private Texture2DArray normalMap2DArray;

        // Texture2DArray of maskmap
        private Texture2DArray maskMap2DArray;

        // Flags whether the splat has been changed
        private bool isDirty = true;

        // The data structure used to pass in shader
        private struct SplatStructBufferItem
        {
            // The index of the splat corresponding to the normalmap
            public int normalMapIndex;

            // The index of the splat corresponding to the maskmap
            public int maskMapIndex;

            // Flag whether there is a legal normalmap
            public bool hasNormalMap;

            // Flag whether there is a legal maskmap
            public bool hasMaskMap;

            // normalScale
            public float normalScale;

            // height
            public float height;

            // metallic
            public float metallic;

            // roughness
            public float roughness;

            // uv and offset
            public Vector4 splatUV;
        }

        /// <summary>
        /// The list starts empty, never null, so the Create methods can read Count directly.
        /// </summary>
        public TerrainSplats()
        {
            this.splatItemList = new List<TerrainSplatItem>();
        }

        /// <summary>
        /// Apply splat objects for rendering
        /// </summary>
        /// <param name="material"></param>
        public void ApplyForRendering(Material material)
        {
            // Update texture splatTexture2DArray、normalMap2DArray、maskMap2DArray
            if (this.isDirty)
            {
                // The flag is cleared before the rebuild, so an exception during a rebuild leaves
                // it clean and the rebuild is not retried.
                this.isDirty = false;
                this.CreateSplatTexture2DArray();
                this.CreateNormalMap2DArray();
                this.CreateMaskMap2DArray();
                // The packed info depends on which items have normal and mask maps, so it is
                // rebuilt together with the arrays.
                this.splatInfoArray = null;
            }

            // Any of these may be null when no item supplies that kind of texture.
            material.SetTexture(TerrainShaderID.SplatTexture2DArray, this.splatTexture2DArray);
            material.SetTexture(TerrainShaderID.NormalMap2DArray, this.normalMap2DArray);
            material.SetTexture(TerrainShaderID.MaskMap2DArray, this.maskMap2DArray);

            var splatInfos = GetSplatInfos();
            material.SetVectorArray(TerrainShaderID.TerrainSplatInfoArray, splatInfos);
        }

        /// <summary>
        /// Get information about all splat objects
        /// </summary>
        private Vector4[] GetSplatInfos()
        {
            // If the splatInfoArray has data
            if (this.splatInfoArray != null)
            {
                // Cached until the next dirty rebuild clears it.
                return this.splatInfoArray;
            }

            // Each splat occupies three Vector4 spaces
            var itemVector4Count = 3;

            // Create array
            this.splatInfoArray = new Vector4[TerrainCore.MaxSplatCount * itemVector4Count];

            var splatInfoList = this.GetSplatStructBufferItemList();

            // Items beyond TerrainCore.MaxSplatCount are dropped; unused slots stay zero so the
            // array length is fixed for SetVectorArray.
            var splatCount = Mathf.Min(splatInfoList.Count, TerrainCore.MaxSplatCount);
            for (int i = 0; i < splatCount; i++)
            {
                var splatStructBufferItem = splatInfoList[i];

                int hasNormalMap = (splatStructBufferItem.hasNormalMap == true) ? 1 : 0;
                int hasMaskMap = (splatStructBufferItem.hasMaskMap == true) ? 1 : 0;

                // Layout per splat, 3 Vector4s: [normal index, mask index, has normal, has mask],
                // [normal scale, height, metallic, roughness], [tiling.xy, offset.zw]. Splat 2
                // starts at element 6.
                this.splatInfoArray[i * itemVector4Count] = new Vector4(splatStructBufferItem.normalMapIndex, splatStructBufferItem.maskMapIndex, hasNormalMap, hasMaskMap);
                this.splatInfoArray[i * itemVector4Count + 1] = new Vector4(splatStructBufferItem.normalScale, splatStructBufferItem.height, splatStructBufferItem.metallic, splatStructBufferItem.roughness);
                this.splatInfoArray[i * itemVector4Count + 2] = splatStructBufferItem.splatUV;
            }

            return this.splatInfoArray;
        }

        /// <summary>
        /// Get a list of information about the state of all splats
        /// </summary>
        private List<SplatStructBufferItem> GetSplatStructBufferItemList()
        {
            // Indices are handed out in list order only to items that have the map, matching the
            // packing order of the Create methods; splats with maps at items 0 and 2 get indices 0
            // and 1.
            var splatInfoList = new List<SplatStructBufferItem>();

            // Records the index of each normalmap in the normalMap2DArray
            var normalMap2DArrayIndex = 0;

            // Records the index of the maskmaps in the maskMap2DArray
            var maskMap2DArrayIndex = 0;                 

            for (int i = 0; i < this.splatItemList.Count; i++)
            {
                var terrainSplatItem = this.splatItemList[i];
                var spalatInfo = default(SplatStructBufferItem);

                // -1 marks a missing map for the passes below.
                spalatInfo.normalMapIndex = (null == terrainSplatItem.normalMap) ? -1 : normalMap2DArrayIndex++;
                spalatInfo.maskMapIndex = (null == terrainSplatItem.maskMap) ? -1 : maskMap2DArrayIndex++;
                spalatInfo.normalScale = terrainSplatItem.normalScale;
                spalatInfo.height = terrainSplatItem.height;
                spalatInfo.metallic = terrainSplatItem.metallic;
                spalatInfo.roughness = terrainSplatItem.roughness;
                spalatInfo.splatUV = terrainSplatItem.splatUV;
                spalatInfo.hasNormalMap = true;
                spalatInfo.hasMaskMap = true;
                splatInfoList.Add(spalatInfo);
            }

            for (int i = 0; i < splatInfoList.Count; i++)
            {
                var spalatInfo = splatInfoList[i];
                // A missing normal map points at slot 0 with flag false and scale 0 so it has no
                // effect.
                if (spalatInfo.normalMapIndex == -1)
                {
                    spalatInfo.normalMapIndex = 0;
                    spalatInfo.normalScale = 0;
                    spalatInfo.hasNormalMap = false;
                    splatInfoList[i] = spalatInfo;
                }
            }

            for (int i = 0; i < splatInfoList.Count; i++)
            {
                var spalatInfo = splatInfoList[i];
                // A missing mask map points at slot 0 with flag false.
                if (spalatInfo.maskMapIndex == -1)
                {
                    spalatInfo.maskMapIndex = 0;
                    spalatInfo.hasMaskMap = false;
                    splatInfoList[i] = spalatInfo;
                }
            }

            return splatInfoList;
        }

        /// <summary>
        /// Create a splat Texture2DArray
        /// </summary>
        private void CreateSplatTexture2DArray()
        {
            if (null != this.splatTexture2DArray)
            {
                // Previous array is destroyed first so rebuilding does not leak the old one.
                GameObject.DestroyImmediate(this.splatTexture2DArray, true);
                this.splatTexture2DArray = null;
            }

            // With no items the array stays null.
            if (this.splatItemList.Count <= 0)
            {
                return;
            }

            for (int i = 0; i < this.splatItemList.Count; i++)
            {
                var splatTexture = this.splatItemList[i].splatTexture;
                // Size, format and mip count all come from the first item's splatTexture; every
                // other splat texture must match them for CopyTexture to succeed, and a null
                // splatTexture throws here.
                if (null == this.splatTexture2DArray)
                {
                    this.splatTexture2DArray = new Texture2DArray(splatTexture.width, splatTexture.height, this.splatItemList.Count, splatTexture.format, splatTexture.mipmapCount, false);
                    this.splatTexture2DArray.wrapMode = TextureWrapMode.Repeat;
                    this.splatTexture2DArray.filterMode = FilterMode.Bilinear;
                    this.splatTexture2DArray.name = "SplatTexture2DArray";
                }

                // Each layer i holds item i, so layer order equals splatItemList order.
                for (int j = 0; j < splatTexture.mipmapCount; j++)
                {
                    Graphics.CopyTexture(splatTexture, 0, j, this.splatTexture2DArray, i, j);
                }
            }
        }

        /// <summary>
        /// Create a Normalmap Texture2DArray
        /// </summary>
        public void CreateNormalMap2DArray()
        {
            // Normal maps are packed densely, skipping items with none, which is why the indices
            // above count only present maps.
            if (null != this.normalMap2DArray)
            {
                GameObject.DestroyImmediate(this.normalMap2DArray, true);
                this.normalMap2DArray = null;
            }

            var normalMapList = new List<Texture2D>();
            for (int i = 0; i < this.splatItemList.Count; i++)
            {
                if (null != this.splatItemList[i].normalMap)
                {
                    normalMapList.Add(this.splatItemList[i].normalMap);
                }
            }

            if (normalMapList.Count <= 0)
            {
                return;
            }

            // Dimensions, format and mip count come from the first present normal map; the others
            // must match.
            var normalMap = normalMapList[0];
            this.normalMap2DArray = new Texture2DArray(normalMap.width, normalMap.height, normalMapList.Count, normalMap.format, normalMap.mipmapCount, true);
            this.normalMap2DArray.wrapMode = TextureWrapMode.Repeat;
            this.normalMap2DArray.filterMode = FilterMode.Bilinear;
            this.normalMap2DArray.name = "NormalMap2DArray";

            for (int j = 0; j < normalMapList.Count; j++)
            {
                for (int i = 0; i < normalMapList[j].mipmapCount; i++)
                {
                    Graphics.CopyTexture(normalMapList[j], 0, i, this.normalMap2DArray, j, i);
                }
            }
        }

        /// <summary>
        /// Create a Maskmap 2DArray
        /// </summary>
        private void CreateMaskMap2DArray()
        {
            if (null != this.maskMap2DArray)
            {
                GameObject.DestroyImmediate(this.maskMap2DArray, true);
                this.maskMap2DArray = null;
            }

            var maskMapList = new List<Texture2D>();
            for (int i = 0; i < this.splatItemList.Count; i++)
            {
                if (null != this.splatItemList[i].maskMap)
                {
                    maskMapList.Add(this.splatItemList[i].maskMap);
                }
            }

            if (maskMapList.Count <= 0)
            {
                return;
            }

            var maskMap = maskMapList[0];
            // Depth is the full item count rather than the number of mask maps, so trailing layers
            // stay unused when some items lack one.
            this.maskMap2DArray = new Texture2DArray(maskMap.width, maskMap.height, this.splatItemList.Count, maskMap.format, maskMap.mipmapCount, false);
            this.maskMap2DArray.wrapMode = TextureWrapMode.Repeat;
            this.maskMap2DArray.filterMode = FilterMode.Bilinear;
            this.maskMap2DArray.name = "MaskMap2DArray";

            // Packed densely in item order, matching the mask indices counted above.
            for (int j = 0; j < maskMapList.Count; j++)
            {
                for (int i = 0; i < maskMapList[j].mipmapCount; i++)
                {
                    Graphics.CopyTexture(maskMapList[j], 0, i, this.maskMap2DArray, j, i);
                }
            }
        }

        /// <summary>
        /// Set splat change flag
        /// </summary>
        public void SetDirty()
        {
            // The texture arrays and packed info are rebuilt on the next ApplyForRendering call.
            this.isDirty = true;
        }

        /// <summary>
        /// Destroy terrain splat related resources
        /// </summary>
        public void OnDestory()
        {
            // Releases the texture arrays but does not set isDirty, so a later ApplyForRendering
            // would bind nulls.
            this.splatInfoArray = null;

            if (null != this.splatTexture2DArray)
            {
                CoreUtils.Destroy(this.splatTexture2DArray);
                this.splatTexture2DArray = null;
            }

            if (null != this.normalMap2DArray)
            {
                CoreUtils.Destroy(this.normalMap2DArray);
                this.normalMap2DArray = null;
            }

            if (null != this.maskMap2DArray)
            {
                CoreUtils.Destroy(this.maskMap2DArray);
                this.maskMap2DArray = null;
            }
        }
    }
}
