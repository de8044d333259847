// Stands in for UnityEngine's audio (AudioSource, AudioClip, AudioListener, AudioMixer): state only, no sound.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; set; }

        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);
    }

    // A source plays its clip for the clip's length of game time, or until stopped when looping.
    public class AudioSource : AudioBehaviour
    {
        float m_StartTime = -1f;

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;

        float m_PausedAt = -1f;
        public float pitch { get; set; } = 1f;

        public bool isPlaying => m_StartTime >= 0f && m_PausedAt < 0f && clip != null && (loop || Time.time - m_StartTime < clip.length);

        public void Play() { m_StartTime = Time.time; m_PausedAt = -1f; }
        public void PlayDelayed(float delay) { m_StartTime = Time.time + delay; m_PausedAt = -1f; }
        public void Stop() { m_StartTime = -1f; m_PausedAt = -1f; }
        public void Pause() { if (m_PausedAt < 0f) m_PausedAt = Time.time; }
        public void UnPause() { if (m_PausedAt >= 0f) { m_StartTime += Time.time - m_PausedAt; m_PausedAt = -1f; } }
    }

    public class AudioListener : Behaviour
    {
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
    }
}
