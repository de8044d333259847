// Stands in for UnityEngine.EventSystems.ExecuteEvents (forked UGUI): holds the hook that clicks are reported to.
using System;

namespace UnityEngine.EventSystems
{
    public static class ExecuteEvents
    {
        static Action<GameObject> s_TrackClickAction;

        public static void SetTrackClickActoin(Action<GameObject> action) => s_TrackClickAction = action;
    }
}
