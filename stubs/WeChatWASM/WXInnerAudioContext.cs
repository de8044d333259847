// Stand-in for the WeChat mini-game SDK's inner audio context: holds what is set on it and
// whether it plays; the host's end notice is raised through NotifyEnded.
using System;

namespace WeChatWASM
{
    public class WXInnerAudioContext
    {
        public string src;
        public bool loop;
        public float volume = 1f;
        public float duration;
        public bool isPlaying { get; private set; }
        public bool isDestroyed { get; private set; }

        private Action onEnded;

        public void Play() { isPlaying = true; }

        public void Pause() { isPlaying = false; }

        public void Stop() { isPlaying = false; }

        public void Destroy()
        {
            isPlaying = false;
            isDestroyed = true;
            onEnded = null;
        }

        public void OnEnded(Action callback) { onEnded += callback; }

        /// <summary>
        /// The host's notice that the sound reached its end.
        /// </summary>
        public void NotifyEnded()
        {
            isPlaying = false;
            if (onEnded != null)
                onEnded();
        }
    }
}
