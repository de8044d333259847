/*
 * Keeps a static list of frame listeners. The first AddFrameListener creates a hidden runner
 * object whose Update calls every listener once a frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Nirvana
{
    /// <summary>
    /// Runs frame listeners once per frame from a runner object in the scene.
    /// </summary>
    public static class Scheduler
    {
        private static List<Action> frameListeners = new List<Action>();
        private static SchedulerRunner runner;

        public static void AddFrameListener(Action listener)
        {
            frameListeners.Add(listener);
            // Unity reports a destroyed runner as null, so a new one is made. DontDestroyOnLoad
            // keeps the runner across scene loads.
            if (null == runner)
            {
                var go = new GameObject("Scheduler");
                UnityEngine.Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<SchedulerRunner>();
            }
        }

        internal static void Update()
        {
            // The listeners are copied first, so a listener added during this pass first runs on
            // the next frame.
            foreach (var listener in frameListeners.ToArray())
            {
                try
                {
                    listener();
                }
                catch (Exception e)
                {
                    // The exception is logged and the loop goes on, so the remaining listeners
                    // still run.
                    Debug.LogException(e);
                }
            }
        }

        private sealed class SchedulerRunner : MonoBehaviour
        {
            void Update()
            {
                Scheduler.Update();
            }
        }
    }
}
