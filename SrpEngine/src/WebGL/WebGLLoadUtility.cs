using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using SrpEngine.Common;
using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// The bundle load scheduler. Requests wait in a queue and are served on later frames of the
    /// frame loop, higher priority first, at most maxDownloadCount a frame (the Sync priorities do
    /// not count). A bundle is a folder under the streaming-assets folder and stays loaded once read.
    /// </summary>
    public class WebGLLoadUtility
    {
        public enum LoadPriority
        {
            Steal,
            AttachEffect,
            SceneLow,
            Low,
            SceneActorLow,
            SceneActorNormal,
            Normal,
            ActorAnimationClip,
            SceneActorHigh,
            UISprite,
            UIRawImage,
            High,
            RenderSync,
            UIRenderSync,
            Sync,
            LogicSync,
            WxSync,
            MaxPriorityCount,

            medium = Normal,
            LIGHTMAP_LOD = SceneActorHigh,
            HIGH1_LIGHTMAP = High,
        }

        public enum LoadResult
        {
            Succ,
            NotExists,
            ErrorFile,
            BadError,
            ExceptionFile,
            Cancel,
        }

        class Request
        {
            public string bundleName;
            public LoadPriority priority;
            public Action<AssetBundle, LoadResult> onLoaded;
        }

        public static int downloadingCount = 0;

        static float downloadSpeedRatio = 1f;
        static int maxDownloadCount = 8;
        static int maxDownloadKbSize;
        static int busyQueueDownloadingCount;
        static int maxSynLoadCountOnce;
        static bool isUseSyncLoadFromWxCache;
        static bool isOffDownloadLoginAttachLzma;

        static List<Request> requests = new List<Request>();
        static Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>();
        // The scheduler object running the pump; null (or destroyed with its scene) when none runs.
        static SRPScheduler pumpOwner;

        public static void SetDoloadSpeedRatio(float ratio)
        {
            downloadSpeedRatio = ratio;
        }

        public static void SetMaxDownloadCount(int count)
        {
            maxDownloadCount = count;
        }

        public static void SetMaxDownloadKbSize(int kbSize)
        {
            maxDownloadKbSize = kbSize;
        }

        public static void SetBusyQueueDownloadingCount(int count)
        {
            busyQueueDownloadingCount = count;
        }

        public static void SetMaxSynLoadCountOnce(int count)
        {
            maxSynLoadCountOnce = count;
        }

        public static void SetIsUseSyncLoadFromWxCache(bool isUse)
        {
            isUseSyncLoadFromWxCache = isUse;
        }

        public static void SetIsOffDownloadLoginAttachLzma(bool isOff)
        {
            isOffDownloadLoginAttachLzma = isOff;
        }

        /// <summary>
        /// Queues a bundle load; onLoaded gets the bundle and Succ, or null and NotExists, on a
        /// later frame.
        /// </summary>
        public static void LoadBundle(string bundleName, LoadPriority priority, Action<AssetBundle, LoadResult> onLoaded)
        {
            var request = new Request { bundleName = bundleName, priority = priority, onLoaded = onLoaded };
            // Keeps the queue ordered by priority, first come first served within one priority.
            int index = requests.FindIndex(r => r.priority < priority);
            requests.Insert(index < 0 ? requests.Count : index, request);
            downloadingCount = requests.Count;
            if (pumpOwner == null)
            {
                pumpOwner = SRPScheduler.Instance;
                pumpOwner.RunCoroutine(Pump());
            }
        }

        /// <summary>
        /// Reads a bundle at once; null if it does not exist.
        /// </summary>
        public static AssetBundle LoadBundleSync(string bundleName)
        {
            if (string.IsNullOrEmpty(bundleName))
            {
                return null;
            }

            if (!bundles.TryGetValue(bundleName, out var bundle) || bundle == null)
            {
                bundle = AssetBundle.LoadFromFile(Path.Combine(Application.streamingAssetsPath, bundleName));
                if (bundle == null)
                {
                    return null;
                }
                bundles[bundleName] = bundle;
            }
            return bundle;
        }

        static IEnumerator Pump()
        {
            while (requests.Count > 0)
            {
                yield return null;
                int served = 0;
                while (requests.Count > 0 && (served < maxDownloadCount || requests[0].priority >= LoadPriority.RenderSync))
                {
                    var request = requests[0];
                    requests.RemoveAt(0);
                    downloadingCount = requests.Count;
                    ++served;
                    var bundle = LoadBundleSync(request.bundleName);
                    request.onLoaded?.Invoke(bundle, bundle != null ? LoadResult.Succ : LoadResult.NotExists);
                }
            }
            pumpOwner = null;
        }
    }
}
