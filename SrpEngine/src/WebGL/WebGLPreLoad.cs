using System;
using System.Collections.Generic;
using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// Preloads wait the given number of Update calls, then load; onCompleted runs once the load
    /// is in and the asset is left to the bundle cache. An object's attached assets come in with
    /// the object here, so its preload completes when its count runs out.
    /// </summary>
    public class WebGLPreLoad
    {
        class Item
        {
            public string bundleUrl;
            public string assetName;
            public Type type;
            public Action onCompleted;
            public WebGLLoadUtility.LoadPriority priority;
            public int countDown;
        }

        static List<Item> waitItems = new List<Item>();

        public static void Initialize()
        {
            waitItems.Clear();
        }

        public static void OnGameStop()
        {
            waitItems.Clear();
        }

        public static void LoadAsset(string bundleUrl, string assetName, Type type, Action onCompleted,
            WebGLLoadUtility.LoadPriority priority, int overrideTriggerCountDown = 5, bool monoCompatible = true)
        {
            waitItems.Add(new Item { bundleUrl = bundleUrl, assetName = assetName, type = type, onCompleted = onCompleted, priority = priority, countDown = overrideTriggerCountDown });
        }

        public static void LoadAttachAsset(GameObject go, Action onCompleted, WebGLLoadUtility.LoadPriority priority, int overrideTriggerCountDown = 5)
        {
            waitItems.Add(new Item { onCompleted = onCompleted, priority = priority, countDown = overrideTriggerCountDown });
        }

        public static void Update()
        {
            for (int i = waitItems.Count - 1; i >= 0; --i)
            {
                var item = waitItems[i];
                if (--item.countDown > 0)
                {
                    continue;
                }

                waitItems.RemoveAt(i);
                if (item.bundleUrl == null)
                {
                    item.onCompleted?.Invoke();
                    continue;
                }

                AssetLoadPools.LoadAsset(item.bundleUrl, item.assetName, item.type, (loadId, asset) =>
                {
                    AssetLoadPools.Release(loadId);
                    item.onCompleted?.Invoke();
                }, item.priority);
            }
        }
    }
}
