// Stands in for UnityEngine.Timeline: a timeline asset of a fixed length holding named tracks that can be muted.
using System.Collections.Generic;
using UnityEngine.Playables;

namespace UnityEngine.Timeline
{
    public class TrackAsset : PlayableAsset
    {
        public bool muted { get; set; }
    }

    public class TimelineAsset : PlayableAsset
    {
        [SerializeField] List<TrackAsset> m_Tracks = new List<TrackAsset>();

        public double fixedDuration { get; set; }
        public override double duration => fixedDuration;

        public override IEnumerable<PlayableBinding> outputs
        {
            get
            {
                foreach (var t in m_Tracks)
                    yield return new PlayableBinding { streamName = t.name, sourceObject = t };
            }
        }

        /// <summary>
        /// Ignores parent and adds every track at the top level, while Unity nests the track under
        /// a non-null parent.
        /// </summary>
        public T CreateTrack<T>(TrackAsset parent, string name) where T : TrackAsset, new()
        {
            var track = ScriptableObject.CreateInstance<T>();
            track.name = name;
            m_Tracks.Add(track);
            return track;
        }
    }
}
