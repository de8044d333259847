/*
 * Plays one looping background track and any number of effect clips, each effect on its own
 * AudioSource added to a single persistent object that Initialize creates on first use. LoadClip
 * looks a path up in the clip cache. On a miss it starts an asynchronous high-priority asset load
 * and hands the result, which may be null, to the caller's callback. Effect items stay in
 * playingItems until StopAudioClip removes them. When an effect is played and no polling is
 * running, a coroutine on the scheduler starts checking them each frame and ends the finished or
 * failed ones. Both volumes are held in statics, so sources made later start at the current level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using SrpEngine.Common;
using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// Background music and one-shot clips over AudioSources of one hidden object. A path names a
    /// clip as "bundle/clip". Loaded clips are kept for the next play; a clip that fails to load
    /// marks its item as a play error and ends it at once.
    /// </summary>
    public class WebGLWebAudio
    {
        public interface IAudioHandler
        {
        }

        public class AudioSourceItem : IAudioHandler
        {
            internal AudioSource source;
            internal Action playEndCallback;
            /// <summary>
            /// Set by the load callback when no clip came back; CheckPlayEnd then ends the item on
            /// its next pass.
            /// </summary>
            internal bool isPlayError;
            /// <summary>
            /// Set once by StopAudioClip; a load finishing after that sees it and plays nothing.
            /// </summary>
            internal bool isEnded;

            public bool IsPlayError()
            {
                return isPlayError;
            }
        }

        static GameObject audioObject;
        static AudioSource bgmSource;
        static WebGLWXAudioSetting audioSetting;
        static float bgmVolume = 1f;
        static float effectVolume = 1f;
        static Dictionary<string, AudioClip> clips = new Dictionary<string, AudioClip>();
        static List<AudioSourceItem> playingItems = new List<AudioSourceItem>();
        /// <summary>
        /// Non-null while the CheckPlayEnd coroutine runs; the coroutine clears it when the list
        /// empties, so the next PlayAudioClip starts a new one.
        /// </summary>
        static SRPScheduler pumpOwner;

        public static bool UseCache
        {
            get { return true; }
        }

        public static void Initialize()
        {
            // PlayBgm and PlayAudioClip call Initialize first, so repeated calls must do nothing
            // once the object exists.
            if (audioObject == null)
            {
                audioObject = new GameObject("WebGLWebAudio");
                UnityEngine.Object.DontDestroyOnLoad(audioObject);
                bgmSource = audioObject.AddComponent<AudioSource>();
                bgmSource.loop = true;
                playingItems.Clear();
            }
        }

        public static void SetAudioSetting(WebGLWXAudioSetting setting)
        {
            audioSetting = setting;
        }

        public static void SetVolume(float volume, bool isBgm)
        {
            if (isBgm)
            {
                bgmVolume = volume;
                if (bgmSource != null)
                    bgmSource.volume = volume;
            }
            else
            {
                effectVolume = volume;
                // Only the items held now change; items created later read effectVolume when they
                // are made.
                foreach (var item in playingItems)
                    item.source.volume = volume;
            }
        }

        static void LoadClip(string path, Action<AudioClip> onLoaded)
        {
            // The clip != null test also catches a cached clip that Unity has destroyed, through
            // its overloaded ==, and that clip is loaded again.
            if (clips.TryGetValue(path, out var clip) && clip != null)
            {
                onLoaded(clip);
                return;
            }

            // For "ui/click" the bundle is "ui" and the asset "click"; backslashes from
            // Path.GetDirectoryName on Windows are turned back into '/'.
            var bundleName = Path.GetDirectoryName(path).Replace('\\', '/');
            AssetLoadPools.LoadAsset(bundleName, Path.GetFileName(path), typeof(AudioClip), (loadId, asset) =>
            {
                clip = asset as AudioClip;
                if (clip != null)
                    clips[path] = clip;
                else
                    AssetLoadPools.Release(loadId);
                // Runs on success and failure alike, so every callback must handle a null clip.
                onLoaded(clip);
            }, WebGLLoadUtility.LoadPriority.High);
        }

        public static void PlayBgmInId(int pathId)
        {
            PlayBgm(StringPool.IdToLuaString(pathId));
        }

        public static void PlayBgm(string path)
        {
            Initialize();
            LoadClip(path, clip =>
            {
                // A failed load leaves the track that was already playing untouched.
                if (clip == null)
                    return;
                bgmSource.clip = clip;
                bgmSource.volume = bgmVolume;
                bgmSource.Play();
            });
        }

        public static void StopBgm()
        {
            if (bgmSource != null)
                bgmSource.Stop();
        }

        public static AudioSourceItem PlayAudioClipInId(int pathId, bool isLoop, Action playEndCallback)
        {
            return PlayAudioClip(StringPool.IdToLuaString(pathId), isLoop, playEndCallback);
        }

        public static AudioSourceItem PlayAudioClip(string path, bool isLoop, Action playEndCallback)
        {
            Initialize();
            // Each effect gets its own AudioSource on the shared object so effects can overlap;
            // StopAudioClip destroys it.
            var item = new AudioSourceItem { source = audioObject.AddComponent<AudioSource>(), playEndCallback = playEndCallback };
            item.source.loop = isLoop;
            item.source.volume = effectVolume;
            // The item is tracked before its clip arrives, so it can be stopped or have its volume
            // changed while it is still loading.
            playingItems.Add(item);
            LoadClip(path, clip =>
            {
                // The item may have been stopped while loading, and its source is destroyed by
                // then, so nothing is played.
                if (item.isEnded)
                    return;
                // Play is still called on a source with no clip; isPlayError is what lets
                // CheckPlayEnd end the item, because the clip != null test alone would keep it
                // forever.
                item.isPlayError = clip == null;
                item.source.clip = clip;
                item.source.Play();
            });
            // Only one polling coroutine runs at a time.
            if (pumpOwner == null)
            {
                pumpOwner = SRPScheduler.Instance;
                pumpOwner.RunCoroutine(CheckPlayEnd());
            }
            return item;
        }

        public static void StopAudioClip(AudioSourceItem item)
        {
            // A null or already-ended item is left alone, so stopping an item twice does nothing.
            if (item == null || item.isEnded)
                return;
            item.isEnded = true;
            playingItems.Remove(item);
            if (item.source != null)
            {
                item.source.Stop();
                UnityEngine.Object.Destroy(item.source);
            }
        }

        // Ends each item whose clip has played out (or failed) and calls its end callback.
        static IEnumerator CheckPlayEnd()
        {
            while (playingItems.Count > 0)
            {
                // Waits a frame before checking, so an item added by the call that started the
                // loop is first checked on the next frame.
                yield return null;
                // Iterates a copy because StopAudioClip removes items from playingItems.
                foreach (var item in playingItems.ToArray())
                {
                    // A missing clip means the item is still loading, so it is not ended yet. A
                    // looping clip keeps isPlaying true, so it ends only through StopAudioClip.
                    if (item.source == null || item.isPlayError || (item.source.clip != null && !item.source.isPlaying))
                    {
                        StopAudioClip(item);
                        // The callback runs after the item is removed; if it plays a new clip, the
                        // list is non-empty again and the loop keeps going.
                        item.playEndCallback?.Invoke();
                    }
                }
            }
            // Reached only when the list is empty, so the next PlayAudioClip starts a fresh
            // coroutine.
            pumpOwner = null;
        }
    }
}
