// Stand-in for Unity's animation types (Animator, Animation, AnimationClip, AnimatorUtility): plain state, no skinning.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AnimatorCullingMode { AlwaysAnimate = 0, CullUpdateTransforms = 1, CullCompletely = 2 }

    public struct AnimatorStateInfo
    {
        internal int m_FullPath;
        internal float m_Length;
        internal float m_Speed;
        public int fullPathHash => m_FullPath;
        public float length => m_Length;
        public float speed => m_Speed;
    }

    public class AnimationClip : Motion
    {
        public float length { get; set; }
    }

    public class Animator : Behaviour
    {
        AnimatorStateInfo current = new AnimatorStateInfo { m_Speed = 1f };
        public float speed { get; set; } = 1f;
        public AnimatorCullingMode cullingMode { get; set; }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => current;

        /// <summary>
        /// Only the state hash is kept; layer and normalizedTime are ignored, whereas Unity also
        /// jumps to that normalized time.
        /// </summary>
        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            current.m_FullPath = stateNameHash;
        }

        public void Play(string stateName, int layer = -1, float normalizedTime = 0f)
        {
            Play(Animator.StringToHash(stateName), layer, normalizedTime);
        }

        /// <summary>
        /// string.GetHashCode can differ between runs in .NET, so these hashes are not stable from
        /// run to run the way Unity's StringToHash values are.
        /// </summary>
        public static int StringToHash(string name) => name == null ? 0 : name.GetHashCode();
    }

    public class AnimationState : TrackedReference
    {
        public float speed { get; set; } = 1f;
        public float length => clip != null ? clip.length : 0f;
        public AnimationClip clip { get; internal set; }
        public string name { get; internal set; }
    }

    public class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> states = new List<AnimationState>();
        public bool isPlaying { get; private set; }

        public bool Play()
        {
            isPlaying = states.Count > 0;
            return isPlaying;
        }

        public AnimationClip GetClip(string name) => states.Find(s => s.name == name)?.clip;
        public void AddClip(AnimationClip clip, string newName) => states.Add(new AnimationState { clip = clip, name = newName });

        // Plays the named state; false when there is none.
        public bool Play(string animation)
        {
            isPlaying = states.Exists(s => s.name == animation);
            return isPlaying;
        }

        public IEnumerator GetEnumerator() => states.GetEnumerator();
    }

    public static class AnimatorUtility
    {
        // Records which objects had their bone hierarchy flattened; exposed bones stay as they are.
        static readonly HashSet<GameObject> optimized = new HashSet<GameObject>();

        public static void OptimizeTransformHierarchy(GameObject go, string[] exposedTransforms)
        {
            if (go != null) optimized.Add(go);
        }

        public static void DeoptimizeTransformHierarchy(GameObject go)
        {
            if (go != null) optimized.Remove(go);
        }
    }
}
