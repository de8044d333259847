/*
 * Hands out instances of bundle prefabs under integer handles, reusing released instances before
 * instantiating new ones. Create registers the handle at once and starts an asset load. Its
 * callback takes a pooled instance or instantiates the prefab, parents and activates it through
 * Attach, then calls back; TryGetOrCreate does the same synchronously. items maps handles to
 * entries, objectIds maps live instances back to handles for ReleaseInObj, and pools keeps
 * released entries by bundle-and-prefab key under one hidden root. An IRequester travels with each
 * entry and is told when its instance is created, taken over from the pool or discarded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// Pooled instances of bundle prefabs. Create returns a handle and calls back with it and the
    /// instance (null if the prefab is missing) on a later frame. A released instance waits,
    /// inactive, in the pool of its prefab; the next request for that prefab takes it when the
    /// requester that made it allows the new one.
    /// </summary>
    public class GameObjects
    {
        /// <summary>
        /// Owner of an instance's extra state; the requester of a released instance decides whether
        /// a new requester may take that instance over.
        /// </summary>
        public interface IRequester
        {
            void OnCreate(GameObject gameObject);
            void OnGetInPool(IRequester iOldRequester);
            void Dispose();
            bool IsCanGetInObjPool(IRequester iRequester);
        }

        class Item
        {
            public string key;
            public GameObject gameObject;
            public IRequester requester;
            public int assetLoadId;
        }

        /// <summary>
        /// Shared by both creation paths; handles start at 1, so 0 is never a handle.
        /// </summary>
        static int nextId = 0;
        static Dictionary<int, Item> items = new Dictionary<int, Item>();
        static Dictionary<GameObject, int> objectIds = new Dictionary<GameObject, int>();
        /// <summary>
        /// Holds released entries per key in release order, so TakeFromPool reuses the oldest
        /// acceptable one first.
        /// </summary>
        static Dictionary<string, List<Item>> pools = new Dictionary<string, List<Item>>();
        static Transform poolRoot;

        static string GetKey(string bundleName, string prefabName)
        {
            // Bundle "ui" and prefab "Button" give the key "ui|Button".
            return bundleName + "|" + prefabName;
        }

        public static GameObject TryGetOrCreate(string resBundleName, string prefabName, bool showNotFoundFile, Transform parent)
        {
            var item = new Item { key = GetKey(resBundleName, prefabName) };
            // The pool is asked with a null requester here, so a pooled instance whose requester
            // refuses null stays in the pool.
            var go = TakeFromPool(item);
            bool isNew = go == null;
            if (isNew)
            {
                // Loads the bundle synchronously; a missing bundle ends the same way as a missing
                // prefab.
                var bundle = WebGLLoadUtility.LoadBundleSync(resBundleName);
                var prefab = bundle != null ? bundle.LoadAsset(prefabName, typeof(GameObject)) as GameObject : null;
                if (prefab == null)
                {
                    if (showNotFoundFile)
                    {
                        Debug.LogError(string.Format("[GameObjects] not found {0} in {1}", prefabName, resBundleName));
                    }
                    return null;
                }
                go = UnityEngine.Object.Instantiate(prefab);
            }
            // The synchronous path gets a handle too, so its instance can be released like one
            // from Create; its entry holds no asset load id.
            Attach(++nextId, item, go, parent);
            if (isNew) CreateRGUINodes(go);
            return go;
        }

        public static GameObject TryGetOrCreateInId(int creatorResBundleNameID, int resNameId, bool showNotFoundFile, Transform parent)
        {
            return TryGetOrCreate(StringPool.IdToLuaString(creatorResBundleNameID), StringPool.IdToLuaString(resNameId), showNotFoundFile, parent);
        }

        public static int Create(string resBundleName, string prefabName, bool showNotFoundFile, Action<int, GameObject> loadSucceedCbk,
            WebGLLoadUtility.LoadPriority loadPriority, Transform parent)
        {
            return Create(resBundleName, prefabName, showNotFoundFile, loadSucceedCbk, loadPriority, parent, null);
        }

        public static int CreateInId(int creatorResBundleNameID, int resNameId, bool showNotFoundFile, Action<int, GameObject> loadSucceedCbk,
            WebGLLoadUtility.LoadPriority loadPriority, Transform parent)
        {
            return Create(StringPool.IdToLuaString(creatorResBundleNameID), StringPool.IdToLuaString(resNameId), showNotFoundFile, loadSucceedCbk, loadPriority, parent, null);
        }

        public static int CreateAndAttachInId(int creatorResBundleNameID, int resNameId, bool showNotFoundFile, Action<int, GameObject> loadSucceedCbk,
            WebGLLoadUtility.LoadPriority loadPriority, Transform parent)
        {
            return CreateInId(creatorResBundleNameID, resNameId, showNotFoundFile, loadSucceedCbk, loadPriority, parent);
        }

        public static int CreateInIdWithRequester(int creatorResBundleNameID, int resNameId, bool showNotFoundFile, Action<int, GameObject> loadSucceedCbk,
            WebGLLoadUtility.LoadPriority loadPriority, IRequester requester)
        {
            return Create(StringPool.IdToLuaString(creatorResBundleNameID), StringPool.IdToLuaString(resNameId), showNotFoundFile, loadSucceedCbk, loadPriority, null, requester);
        }

        public static int CreateAndAttachInIdWithRequester(int creatorResBundleNameID, int resNameId, bool showNotFoundFile, Action<int, GameObject> loadSucceedCbk,
            WebGLLoadUtility.LoadPriority loadPriority, IRequester requester)
        {
            return CreateInIdWithRequester(creatorResBundleNameID, resNameId, showNotFoundFile, loadSucceedCbk, loadPriority, requester);
        }

        static int Create(string bundleName, string prefabName, bool showNotFoundFile, Action<int, GameObject> loadSucceedCbk,
            WebGLLoadUtility.LoadPriority loadPriority, Transform parent, IRequester requester)
        {
            int id = ++nextId;
            var item = new Item { key = GetKey(bundleName, prefabName), requester = requester };
            // The handle is registered before the load starts, so Release can cancel it while the
            // prefab is still on its way.
            items.Add(id, item);
            item.assetLoadId = AssetLoadPools.LoadAsset(bundleName, prefabName, typeof(GameObject), (loadId, asset) =>
            {
                // Released before the prefab came in.
                if (!items.TryGetValue(id, out var it) || it != item)
                {
                    return;
                }

                var prefab = asset as GameObject;
                if (prefab == null)
                {
                    if (showNotFoundFile)
                    {
                        Debug.LogError(string.Format("[GameObjects] not found {0} in {1}", prefabName, bundleName));
                    }
                    // A missing prefab frees the handle, its load and its requester, and the
                    // caller still gets a callback with a null instance.
                    items.Remove(id);
                    AssetLoadPools.Release(item.assetLoadId);
                    item.requester?.Dispose();
                    loadSucceedCbk?.Invoke(id, null);
                    return;
                }

                // The pool is checked only when the prefab arrives, so an instance released while
                // this load was pending can still be reused.
                var go = TakeFromPool(item);
                bool isNew = go == null;
                if (isNew)
                {
                    go = UnityEngine.Object.Instantiate(prefab);
                    // OnCreate here covers fresh instances only; TakeFromPool informs the
                    // requester of a reused one.
                    item.requester?.OnCreate(go);
                }
                Attach(id, item, go, parent);
                if (isNew) CreateRGUINodes(go);
                loadSucceedCbk?.Invoke(id, go);
            }, loadPriority);
            return id;
        }

        static void Attach(int id, Item item, GameObject go, Transform parent)
        {
            item.gameObject = go;
            items[id] = item;
            objectIds[go] = id;
            // worldPositionStays false keeps the instance's local position, rotation and scale
            // under the new parent; a null parent puts it at the scene root.
            go.transform.SetParent(parent, false);
            go.SetActive(true);
        }

        // A new instance whose root holds an RGUIEntity gets its RGUI node tree, once it is in place.
        static void CreateRGUINodes(GameObject go)
        {
            if (go.GetComponent<RGUIEntity>() != null)
            {
                RGUINodeTree.CreateNodes(go);
            }
        }

        /// <summary>
        /// Takes a pooled instance for the item's requester, handing the old requester's state on.
        /// </summary>
        static GameObject TakeFromPool(Item item)
        {
            if (!pools.TryGetValue(item.key, out var pool))
            {
                return null;
            }

            for (int i = 0; i < pool.Count; ++i)
            {
                var pooled = pool[i];
                if (pooled.gameObject == null)
                {
                    // An instance destroyed while pooled is dropped; i-- keeps the loop on the
                    // entry that moved into this slot.
                    pool.RemoveAt(i--);
                    continue;
                }

                // Entries without a requester can be taken by any request.
                if (pooled.requester != null && !pooled.requester.IsCanGetInObjPool(item.requester))
                {
                    continue;
                }

                pool.RemoveAt(i);
                if (item.requester != null)
                {
                    // The new requester inherits from the old one, or, with none, is treated as
                    // getting a fresh instance.
                    if (pooled.requester != null)
                        item.requester.OnGetInPool(pooled.requester);
                    else
                        item.requester.OnCreate(pooled.gameObject);
                }
                // The old requester ends only after OnGetInPool has read it.
                pooled.requester?.Dispose();
                return pooled.gameObject;
            }
            return null;
        }

        /// <summary>
        /// Releases the instance of a handle into its pool, or destroys it when reload is set. A
        /// load still under way is cancelled.
        /// </summary>
        public static void Release(int id, Action<GameObject> onRelease, bool reload)
        {
            // An unknown or already released handle does nothing, so a second Release is ignored.
            if (!items.TryGetValue(id, out var item))
            {
                return;
            }

            items.Remove(id);
            // Also cancels a load still under way: the Create callback no longer finds the entry
            // and returns.
            AssetLoadPools.Release(item.assetLoadId);
            var go = item.gameObject;
            // No instance yet means the load was pending, so only the requester is disposed.
            if (go == null)
            {
                item.requester?.Dispose();
                return;
            }

            objectIds.Remove(go);
            // onRelease sees the instance while it is still active and under its parent.
            onRelease?.Invoke(go);
            if (reload)
            {
                item.requester?.Dispose();
                UnityEngine.Object.Destroy(go);
                return;
            }

            if (poolRoot == null)
            {
                // Created once, kept across scene loads and inactive, so pooled children stay
                // hidden and survive scene changes.
                var root = new GameObject("GameObjectsPool");
                UnityEngine.Object.DontDestroyOnLoad(root);
                root.SetActive(false);
                poolRoot = root.transform;
            }
            go.SetActive(false);
            go.transform.SetParent(poolRoot, false);
            if (!pools.TryGetValue(item.key, out var pool))
            {
                pool = new List<Item>();
                pools.Add(item.key, pool);
            }
            // The entry keeps its requester, which is disposed when a later request takes the
            // instance.
            pool.Add(item);
        }

        /// <summary>
        /// Releases the instance that is this object; false if it was not made here.
        /// </summary>
        public static bool ReleaseInObj(UnityEngine.Object releasedObj, Action<GameObject> onRelease)
        {
            var go = releasedObj as GameObject;
            // Only GameObjects handed out here resolve; a component or any other object gives
            // false.
            if (go == null || !objectIds.TryGetValue(go, out var id))
            {
                return false;
            }

            Release(id, onRelease, false);
            return true;
        }
    }
}
