// Stand-in for the WeChat mini-game SDK's inner audio context: plays its src (a WAV file, beside the
// streaming assets unless the path is rooted) for the file's length in game time, then calls OnEnded.
using System;
using System.IO;
using UnityEngine;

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
        private float startTime;

        public void Play()
        {
            duration = AssetBundle.WavLength(Path.Combine(Application.streamingAssetsPath, src ?? string.Empty));
            startTime = Time.time;
            isPlaying = true;
            EngineLoop.BeforeUpdate -= Tick;
            EngineLoop.BeforeUpdate += Tick;
        }

        public void Stop()
        {
            isPlaying = false;
            EngineLoop.BeforeUpdate -= Tick;
        }

        public void Destroy()
        {
            Stop();
            isDestroyed = true;
            onEnded = null;
        }

        public void OnEnded(Action callback) { onEnded += callback; }

        // A clip of known length that has played through ends; a looping one plays on.
        private void Tick()
        {
            if (loop || duration <= 0f || Time.time - startTime < duration) return;
            Stop();
            if (onEnded != null) onEnded();
        }
    }
}
