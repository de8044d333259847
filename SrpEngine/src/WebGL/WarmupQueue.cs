/*
 * Spreads calls to the warm action over many frames, oldest item first. Start arms the queue with
 * an absolute start time and a per-frame budget, and the owner's Update then does the work. Stop
 * pauses and keeps the items, Clear drops them, and WarmAll drains everything at once and runs a
 * callback.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// A warm-up list worked off by Update: after the start delay (seconds), items are warmed each
    /// frame until the frame's budget (milliseconds) is spent.
    /// </summary>
    class WarmupQueue<T>
    {
        public List<T> waitList = new List<T>();
        readonly Action<T> warm;
        bool isStarted;
        float startTime;
        float frameBudgetMs;

        public WarmupQueue(Action<T> warm)
        {
            this.warm = warm;
        }

        /// <summary>
        /// For example, Start(2, 4) at Time.time 10 begins warming at 12 and allows 4 ms per frame.
        /// Calling Start again resets the delay.
        /// </summary>
        public void Start(float delay, float frameBudgetMs)
        {
            isStarted = true;
            startTime = Time.time + delay;
            this.frameBudgetMs = frameBudgetMs;
        }

        public void Stop()
        {
            isStarted = false;
        }

        public void Clear()
        {
            isStarted = false;
            waitList.Clear();
        }

        public void Update()
        {
            if (!isStarted || Time.time < startTime)
            {
                return;
            }

            // The budget is checked after each item, so every active frame warms at least one
            // item, and the last item can run past the budget.
            var watch = Stopwatch.StartNew();
            while (waitList.Count > 0)
            {
                WarmNext();
                if (watch.Elapsed.TotalMilliseconds >= frameBudgetMs)
                {
                    break;
                }
            }
            // The queue goes idle once it is empty, so items added later wait until Start is
            // called again.
            isStarted = waitList.Count > 0;
        }

        public void WarmAll(Action onDone)
        {
            while (waitList.Count > 0)
            {
                WarmNext();
            }
            isStarted = false;
            onDone?.Invoke();
        }

        void WarmNext()
        {
            var item = waitList[0];
            waitList.RemoveAt(0);
            warm(item);
        }
    }
}
