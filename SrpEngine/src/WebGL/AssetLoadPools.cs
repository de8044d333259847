/*
 * LoadAsset finds or makes the cache entry keyed by bundle, asset name and type, raises its count,
 * records the load under a new id and asks WebGLLoadUtility for the bundle. OnBundleLoaded reads
 * the asset out of the bundle the first time it can and calls the caller back; Release drops an id
 * and the entry once no id points at it. The id-based variants turn StringPool ids into names and
 * take the same path. All state is static and shared by every caller.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// Reference-counted asset loads. Each load returns a handle (above 0) and calls back with the
    /// handle and the asset, or null if the bundle or asset is missing, on a later frame. An asset
    /// stays cached while any handle to it is held; a handle released before its load completes
    /// gets no callback.
    /// </summary>
    public class AssetLoadPools
    {
        class AssetItem
        {
            public string key;
            public string assetName;
            public Type type;
            public UnityEngine.Object asset;
            public bool isLoaded;
            /// <summary>
            /// Count of live load ids pointing at this entry.
            /// </summary>
            public int refCount;
        }

        class LoadItem
        {
            public AssetItem assetItem;
            public Action<int, UnityEngine.Object> onLoaded;
        }

        /// <summary>
        /// Pre-incremented on use, so the first id is 1 and 0 never names a load.
        /// </summary>
        static int nextLoadId = 0;
        static Dictionary<string, AssetItem> assets = new Dictionary<string, AssetItem>();
        static Dictionary<int, LoadItem> loads = new Dictionary<int, LoadItem>();

        static string GetKey(string bundleName, string assetName, Type type)
        {
            // The type's full name is part of the key, so one asset name loaded as two types gets
            // two entries, for example "ui|icon|UnityEngine.Sprite" and
            // "ui|icon|UnityEngine.Texture2D"; a null type gives an empty last part.
            return bundleName + "|" + assetName + "|" + (type != null ? type.FullName : "");
        }

        public static int LoadAsset(string bundleName, string assetName, Type type, Action<int, UnityEngine.Object> onLoaded,
            WebGLLoadUtility.LoadPriority priority, bool monoCompatible = true)
        {
            var key = GetKey(bundleName, assetName, type);
            if (!assets.TryGetValue(key, out var assetItem))
            {
                assetItem = new AssetItem { key = key, assetName = assetName, type = type };
                assets.Add(key, assetItem);
            }
            // Counted before the bundle load starts, so a Release made before the callback still
            // balances this increment.
            ++assetItem.refCount;

            int loadId = ++nextLoadId;
            loads.Add(loadId, new LoadItem { assetItem = assetItem, onLoaded = onLoaded });
            // The callback ignores the result value and passes only the bundle and this load's id.
            WebGLLoadUtility.LoadBundle(bundleName, priority, (bundle, result) => OnBundleLoaded(loadId, bundle));
            return loadId;
        }

        public static int LoadAssetInId(int bundleNameId, int assetNameId, Type type, Action<int, UnityEngine.Object> onLoaded,
            WebGLLoadUtility.LoadPriority priority, bool monoCompatible)
        {
            // Only the name lookup differs; loading, counting and release work as in LoadAsset.
            return LoadAsset(StringPool.IdToLuaString(bundleNameId), StringPool.IdToLuaString(assetNameId), type, onLoaded, priority, monoCompatible);
        }

        public static int LoadAssetAttachInId(int bundleNameId, int assetNameId, Type type, Action<int, UnityEngine.Object> onLoaded,
            WebGLLoadUtility.LoadPriority priority, bool monoCompatible)
        {
            return LoadAssetInId(bundleNameId, assetNameId, type, onLoaded, priority, monoCompatible);
        }

        static void OnBundleLoaded(int loadId, AssetBundle bundle)
        {
            // A released id is no longer in loads, so its late bundle callback ends here.
            if (!loads.TryGetValue(loadId, out var loadItem))
            {
                return;
            }

            var assetItem = loadItem.assetItem;
            // Only the first successful read touches the bundle; a failed read leaves isLoaded
            // false so a later callback tries again, and a null bundle passes on whatever is
            // cached, which may be null.
            if (!assetItem.isLoaded && bundle != null)
            {
                assetItem.asset = bundle.LoadAsset(assetItem.assetName, assetItem.type);
                assetItem.isLoaded = assetItem.asset != null;
            }
            // The load stays registered after the callback, so the caller keeps the handle and
            // must still Release it.
            loadItem.onLoaded?.Invoke(loadId, assetItem.asset);
        }

        public static void Release(int loadId)
        {
            if (!loads.TryGetValue(loadId, out var loadItem))
            {
                return;
            }

            loads.Remove(loadId);
            var assetItem = loadItem.assetItem;
            // At zero the entry leaves the cache, so a later LoadAsset of the same key makes a new
            // entry and reads the bundle again; the asset object itself is not unloaded here.
            if (--assetItem.refCount <= 0)
            {
                assets.Remove(assetItem.key);
            }
        }

        /// <summary>
        /// Releases one handle that holds the asset; false if none does.
        /// </summary>
        public static bool ReleaseInObj(UnityEngine.Object asset)
        {
            if (asset == null)
            {
                return false;
            }

            // Returns right after the first match, so one handle is released per call, and Release
            // changing loads does not disturb a continuing enumeration.
            foreach (var pair in loads)
            {
                if (pair.Value.assetItem.asset == asset)
                {
                    Release(pair.Key);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The asset if a held load has brought it in, else null.
        /// </summary>
        public static UnityEngine.Object TryGetAsset(string bundleName, string assetName, Type type)
        {
            // An entry can exist with a null asset while its load is still pending or after a
            // failed read.
            return assets.TryGetValue(GetKey(bundleName, assetName, type), out var assetItem) ? assetItem.asset : null;
        }

        public static UnityEngine.Object TryGetAssetInId(int bundleNameId, int assetNameId, Type type)
        {
            return TryGetAsset(StringPool.IdToLuaString(bundleNameId), StringPool.IdToLuaString(assetNameId), type);
        }
    }
}
