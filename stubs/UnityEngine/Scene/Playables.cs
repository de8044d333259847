// Stand-in for UnityEngine.Playables' PlayableDirector: play state and time held plainly; the length is its asset's.
namespace UnityEngine.Playables
{
    public enum PlayState { Paused = 0, Playing = 1 }
    public enum DirectorUpdateMode { DSPClock = 0, GameTime = 1, UnscaledGameTime = 2, Manual = 3 }

    // One output of a playable asset: a track by name.
    public struct PlayableBinding
    {
        public string streamName { get; set; }
        public Object sourceObject { get; set; }
    }

    public abstract class PlayableAsset : ScriptableObject
    {
        public virtual System.Collections.Generic.IEnumerable<PlayableBinding> outputs { get { yield break; } }
        public virtual double duration => 0;
    }

    public class PlayableDirector : Behaviour
    {
        public PlayState state { get; private set; } = PlayState.Paused;
        public double time { get; set; }
        public double duration => playableAsset ? playableAsset.duration : 0;
        public DirectorUpdateMode timeUpdateMode { get; set; } = DirectorUpdateMode.GameTime;
        public PlayableAsset playableAsset { get; set; }

        readonly System.Collections.Generic.Dictionary<Object, Object> m_Bindings = new System.Collections.Generic.Dictionary<Object, Object>();
        public void SetGenericBinding(Object key, Object value) { m_Bindings[key] = value; }
        public Object GetGenericBinding(Object key) => m_Bindings.TryGetValue(key, out var v) ? v : null;

        // Applies the asset at the current time; nothing to apply in the stand-in.
        public void Evaluate() { }

        public void Play() { state = PlayState.Playing; }

        public void Stop()
        {
            state = PlayState.Paused;
            time = 0;
        }
    }
}
