// Stand-in for the WeChat mini-game SDK's inner audio context: holds what is set on it and whether it plays.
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

        public void Stop() { isPlaying = false; }

        public void Destroy()
        {
            isPlaying = false;
            isDestroyed = true;
            onEnded = null;
        }

        public void OnEnded(Action callback) { onEnded += callback; }
    }
}
