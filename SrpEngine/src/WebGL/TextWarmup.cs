/*
 * Builds a warmup list from a bundle and hands it to a WarmupQueue, whose step asks each font to
 * add its listed characters to its texture. Start, stop, warm-all and per-frame update are
 * forwarded to that queue.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// Puts characters into the font textures ahead of use, spread over frames. A bundle holds
    /// fonts, each with a text asset of the same name listing its characters.
    /// </summary>
    public class TextWarmup
    {
        public class WarmupItem
        {
            public Font font;
            public string text;
        }

        static WarmupQueue<WarmupItem> queue = new WarmupQueue<WarmupItem>(item => item.font.RequestCharactersInTexture(item.text));

        public static List<WarmupItem> waitList
        {
            get { return queue.waitList; }
            // The setter swaps the queue's list, so callers can supply their own items.
            set { queue.waitList = value; }
        }

        public static void Initialize(AssetBundle ab)
        {
            queue.Clear();
            foreach (var name in ab.GetAllAssetNames())
            {
                // Each name is loaded twice, as a Font and as a TextAsset; only names where both
                // loads succeed are queued.
                var font = ab.LoadAsset(name, typeof(Font)) as Font;
                var text = ab.LoadAsset(name, typeof(TextAsset)) as TextAsset;
                if (font != null && text != null)
                {
                    queue.waitList.Add(new WarmupItem { font = font, text = text.text });
                }
            }
        }

        public static void Clear()
        {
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

        public static bool IsAllWamupComplete()
        {
            // Looks only at the wait list, so an empty list counts as complete for any reason.
            return queue.waitList.Count == 0;
        }

        public static void Update()
        {
            queue.Update();
        }
    }
}
