/*
 * Plays BGM and sound clips on the WeChat mini-game host, one host audio context per sound. The
 * BGM uses a single looping context. Each clip gets a ClipItem that holds its context and callback
 * and is tracked in playingItems until it is finished. A clip finishes either through
 * StopAudioClip, without its callback, or through End, with its callback. End is reached from the
 * host's ended event or from the Update timeout. Update must be called regularly for that timeout
 * to work, and OnGameStop tears down everything that is still playing.
 */
using System;
using System.Collections.Generic;
using SrpEngine.WebGL;
using UnityEngine;
using WeChatWASM;

/// <summary>
/// Audio on the WeChat mini-game host: each clip and the BGM play on a host audio context.
/// A clip the host never reports as ended is ended by Update once its duration times the
/// timeout ratio has passed.
/// </summary>
public class WebGLWXAudio
{
    public class ClipItem : WebGLWebAudio.IAudioHandler
    {
        /// <summary>
        /// Owned by this class, this context is destroyed by StopAudioClip, End or OnGameStop.
        /// </summary>
        internal WXInnerAudioContext context;
        internal Action playEndCallback;
        internal float startTime;
        internal bool isLoop;
    }

    private static bool isInitialized;
    private static WebGLWXAudioSetting audioSetting;
    /// <summary>
    /// This multiplies a clip's reported duration: at 1.5, a 2-second clip is ended by Update after
    /// 3 seconds of real time.
    /// </summary>
    private static float timeoutEndTimeLengthRatio = 1.5f;
    private static float effectVolume = 1f;
    private static float bgmVolume = 1f;
    private static WXInnerAudioContext bgmContext;
    /// <summary>
    /// Membership in this list is what End and StopAudioClip test, so each clip is finished at most
    /// once.
    /// </summary>
    private static readonly List<ClipItem> playingItems = new List<ClipItem>();

    public static void Initialize()
    {
        isInitialized = true;
    }

    public static void OnGameStop()
    {
        StopBgm();
        // Clips are destroyed here without their end callbacks being called.
        foreach (ClipItem item in playingItems)
            item.context.Destroy();
        playingItems.Clear();
        isInitialized = false;
    }

    public static void SetAudioSetting(WebGLWXAudioSetting setting)
    {
        audioSetting = setting;
    }

    public static void SetTimeoutEndTimeLengthRatio(float ratio)
    {
        timeoutEndTimeLengthRatio = ratio;
    }

    public static void SetVolume(float volume, bool isBgm)
    {
        if (isBgm)
        {
            bgmVolume = volume;
            // The stored volume also applies to the next PlayBgm when no BGM is playing.
            if (bgmContext != null)
                bgmContext.volume = volume;
        }
        else
        {
            effectVolume = volume;
            // The new effect volume is applied to clips already playing as well as to later ones.
            foreach (ClipItem item in playingItems)
                item.context.volume = volume;
        }
    }

    public static void Update()
    {
        // The loop runs backwards because End removes the current item from the list.
        for (int i = playingItems.Count - 1; i >= 0; --i)
        {
            ClipItem item = playingItems[i];
            float duration = item.context.duration;
            // Looping clips and clips whose duration is still 0 or less are never timed out. For
            // example, with startTime 10, duration 2 and ratio 1.5, the clip ends once
            // realtimeSinceStartup passes 13.
            if (!item.isLoop && duration > 0f && Time.realtimeSinceStartup - item.startTime > duration * timeoutEndTimeLengthRatio)
                End(item);
        }
    }

    public static void PlayBgmInId(int pathId)
    {
        PlayBgm(StringPool.IdToLuaString(pathId));
    }

    public static void PlayBgm(string path)
    {
        // Any previous BGM context is destroyed first, so at most one BGM context exists.
        StopBgm();
        bgmContext = WX.CreateInnerAudioContext();
        bgmContext.src = path;
        bgmContext.loop = true;
        bgmContext.volume = bgmVolume;
        bgmContext.Play();
    }

    public static void StopBgm()
    {
        if (bgmContext == null)
            return;
        bgmContext.Stop();
        bgmContext.Destroy();
        bgmContext = null;
    }

    public static ClipItem PlayAudioClipInId(int pathId, bool isLoop, Action playEndCallback)
    {
        return PlayAudioClip(StringPool.IdToLuaString(pathId), isLoop, playEndCallback);
    }

    public static ClipItem PlayAudioClip(string path, bool isLoop, Action playEndCallback)
    {
        ClipItem item = new ClipItem();
        item.context = WX.CreateInnerAudioContext();
        item.context.src = path;
        item.context.loop = isLoop;
        item.context.volume = effectVolume;
        item.playEndCallback = playEndCallback;
        item.isLoop = isLoop;
        item.startTime = Time.realtimeSinceStartup;
        // The host's ended event and the Update timeout both go to End, and whichever arrives
        // second finds the item already removed and does nothing.
        item.context.OnEnded(() => End(item));
        item.context.Play();
        playingItems.Add(item);
        return item;
    }

    /// <summary>
    /// Stops the clip without calling its end callback.
    /// </summary>
    public static void StopAudioClip(ClipItem item)
    {
        // Returns early for a clip that has already ended or been stopped, so its context is never
        // destroyed twice.
        if (!playingItems.Remove(item))
            return;
        item.context.Stop();
        item.context.Destroy();
    }

    private static void End(ClipItem item)
    {
        if (!playingItems.Remove(item))
            return;
        // The context is destroyed and removed before the callback runs, so the callback sees the
        // clip as already finished.
        item.context.Destroy();
        if (item.playEndCallback != null)
            item.playEndCallback();
    }
}
