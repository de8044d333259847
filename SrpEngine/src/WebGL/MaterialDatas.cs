/*
 * Shares materials by guid id: the first request resolves the id to a bundle and asset, loads it
 * synchronously and caches it, and each successful request adds one count.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// Shared materials by guid id, read at once from their bundle and counted by user; the last
    /// release drops one.
    /// </summary>
    public static class MaterialDatas
    {
        class Item
        {
            public Material material;
            public int refCount;
        }

        static Dictionary<int, Item> items = new Dictionary<int, Item>();

        public static Material GetSharedMaterial(int id)
        {
            if (!items.TryGetValue(id, out var item))
            {
                // An id with no path or asset returns null and is not counted, so it needs no
                // release.
                if (!WebGLDatabase.GuidToPath(id, out var abName, out var assetName))
                {
                    return null;
                }

                var bundle = WebGLLoadUtility.LoadBundleSync(abName);
                var material = bundle != null ? bundle.LoadAsset(assetName, typeof(Material)) as Material : null;
                if (material == null)
                {
                    return null;
                }

                item = new Item { material = material };
                items.Add(id, item);
            }

            ++item.refCount;
            return item.material;
        }

        public static void ReleaseSharedMaterial(int id)
        {
            if (items.TryGetValue(id, out var item) && --item.refCount <= 0)
            {
                // At zero the entry leaves the cache, and the next request loads the material
                // again; releasing an uncached id does nothing.
                items.Remove(id);
            }
        }
    }
}
