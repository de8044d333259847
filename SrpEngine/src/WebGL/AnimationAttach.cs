using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// Plays clips by name on an Animation; a clip the Animation lacks is loaded from this
    /// object's clip bundle first, and kept.
    /// </summary>
    public class AnimationAttach : MonoBehaviour
    {
        public string bundleName;

        public void PlayClip(Animation animation, string clipName)
        {
            if (animation.GetClip(clipName) != null)
            {
                animation.Play(clipName);
                return;
            }

            AssetLoadPools.LoadAsset(bundleName, clipName, typeof(AnimationClip), (id, asset) =>
            {
                var clip = asset as AnimationClip;
                if (clip == null || animation == null)
                {
                    AssetLoadPools.Release(id);
                    return;
                }

                animation.AddClip(clip, clipName);
                animation.Play(clipName);
            }, WebGLLoadUtility.LoadPriority.ActorAnimationClip);
        }
    }
}
