/*
 * Queues every asset name in a bundle and lets a WarmupQueue load each one as a Shader; the bundle
 * is kept in a static field that the loader reads.
 */
using System;
using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// Warms the shaders of a bundle by loading them, spread over frames.
    /// </summary>
    public class ShaderWarmup
    {
        static AssetBundle bundle;
        static WarmupQueue<string> queue = new WarmupQueue<string>(name => bundle.LoadAsset(name, typeof(Shader)));

        public static void Initialize(AssetBundle ab)
        {
            bundle = ab;
            // Clearing first keeps a second Initialize from stacking names.
            queue.Clear();
            queue.waitList.AddRange(ab.GetAllAssetNames());
        }

        public static void Clear()
        {
            bundle = null;
            queue.Clear();
        }

        public static void StartWarmup(float delay = 0f, float frameBudgetMs = 2f)
        {
            queue.Start(delay, frameBudgetMs);
        }

        public static void StopWarmup()
        {
            queue.Stop();
        }

        public static void WamrupAll(Action onDone)
        {
            queue.WarmAll(onDone);
        }

        public static void Update()
        {
            // This class is not a MonoBehaviour, so its owner must call this to tick the queue.
            queue.Update();
        }
    }
}
