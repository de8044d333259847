// Stand-in for the WeChat mini-game SDK's inner audio context: plays its src (a WAV file, beside the
// streaming assets unless the path is rooted) for the file's length in game time, then calls OnEnded.
using System;
using System.IO;
using System.Text;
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
            duration = WavLength(Path.Combine(Application.streamingAssetsPath, src ?? string.Empty));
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

        // The data chunk's size over the format chunk's byte rate; 0 for a missing or non-WAV file.
        private static float WavLength(string file)
        {
            if (!File.Exists(file)) return 0f;
            byte[] b = File.ReadAllBytes(file);
            if (b.Length < 12 || Encoding.ASCII.GetString(b, 0, 4) != "RIFF" || Encoding.ASCII.GetString(b, 8, 4) != "WAVE") return 0f;
            int byteRate = 0;
            for (int i = 12; i + 8 <= b.Length; i += 8 + ((BitConverter.ToInt32(b, i + 4) + 1) & ~1))
            {
                string id = Encoding.ASCII.GetString(b, i, 4);
                if (id == "fmt " && i + 20 <= b.Length) byteRate = BitConverter.ToInt32(b, i + 16);
                else if (id == "data" && byteRate > 0) return (float)BitConverter.ToInt32(b, i + 4) / byteRate;
            }
            return 0f;
        }
    }
}
