/*
 * Keys textures by bundle and asset name: the first request starts a load and returns null, later
 * ones return null until the load callback has stored the texture, and each non-null return adds a
 * reference.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// Textures by bundle and asset name. A caller polls TryGetOrLoadTexture until the load is in;
    /// each texture handed out is counted and given back with ReleaseTexture.
    /// </summary>
    public class TexturePools : Singleton<TexturePools>
    {
        class Item
        {
            public int loadId;
            public Texture texture;
            public int refCount;
        }

        Dictionary<string, Item> items = new Dictionary<string, Item>();

        public Texture TryGetOrLoadTexture(string abName, string assetName, WebGLLoadUtility.LoadPriority loadPriority)
        {
            // For example, "ui" and "bg" give the key "ui|bg".
            var key = abName + "|" + assetName;
            if (!items.TryGetValue(key, out var item))
            {
                item = new Item();
                items.Add(key, item);
                item.loadId = AssetLoadPools.LoadAsset(abName, assetName, typeof(Texture2D), (loadId, asset) => item.texture = asset as Texture, loadPriority);
                return null;
            }

            if (item.texture == null)
            {
                return null;
            }

            // Only calls that return a texture are counted, so one release is owed for each
            // non-null result.
            ++item.refCount;
            return item.texture;
        }

        public void ReleaseTexture(string abName, string assetName)
        {
            var key = abName + "|" + assetName;
            // Releasing a key that is still loading takes its count below zero, so the entry and
            // its load are dropped; unknown keys are ignored.
            if (items.TryGetValue(key, out var item) && --item.refCount <= 0)
            {
                items.Remove(key);
                AssetLoadPools.Release(item.loadId);
            }
        }
    }
}
