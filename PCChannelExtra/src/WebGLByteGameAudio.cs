/*
 * Tracks audio state behind the mini-game audio calls: effect and BGM volumes, the current BGM
 * path, an audio setting and a list of ClipItem handles. PlayAudioClip records a new handle and
 * returns it. StopAudioClip drops that handle, and OnGameStop clears the BGM path and the list and
 * resets the initialized flag. The InId variants turn an id into a path through StringPool and
 * delegate.
 */
using System;
using System.Collections.Generic;
using SrpEngine.WebGL;

/// <summary>
/// Audio for the ByteDance mini-game host: keeps the volumes, the BGM and the clips that are
/// playing. Playing returns a fresh ClipItem handle to pass to StopAudioClip.
/// </summary>
public class WebGLByteGameAudio
{
    public class ClipItem : WebGLWebAudio.IAudioHandler
    {
        internal string path;
        internal bool isLoop;
        internal Action playEndCallback;
    }

    private static bool isInitialized;
    private static WebGLWXAudioSetting audioSetting;
    private static float effectVolume = 1f;
    private static float bgmVolume = 1f;
    private static string bgmPath;
    /// <summary>
    /// Remove compares by reference, since ClipItem overrides no equality, so only the handle
    /// PlayAudioClip returned removes its entry; stopping it twice does nothing.
    /// </summary>
    private static readonly List<ClipItem> playingItems = new List<ClipItem>();

    public static void Initialize()
    {
        isInitialized = true;
    }

    public static void OnGameStop()
    {
        StopBgm();
        playingItems.Clear();
        isInitialized = false;
    }

    public static void SetVolume(float volume, bool isBgm)
    {
        if (isBgm)
            bgmVolume = volume;
        else
            effectVolume = volume;
    }

    public static void SetAudioSetting(WebGLWXAudioSetting setting)
    {
        audioSetting = setting;
    }

    public static void Update()
    {
    }

    public static void PlayBgmInId(int pathId)
    {
        PlayBgm(StringPool.IdToLuaString(pathId));
    }

    public static void PlayBgm(string path)
    {
        bgmPath = path;
    }

    public static void StopBgm()
    {
        bgmPath = null;
    }

    public static ClipItem PlayAudioClipInId(int pathId, bool isLoop, Action playEndCallback)
    {
        return PlayAudioClip(StringPool.IdToLuaString(pathId), isLoop, playEndCallback);
    }

    public static ClipItem PlayAudioClip(string path, bool isLoop, Action playEndCallback)
    {
        // A new handle is created on each call, so playing one path twice yields two entries.
        ClipItem item = new ClipItem { path = path, isLoop = isLoop, playEndCallback = playEndCallback };
        playingItems.Add(item);
        return item;
    }

    public static void StopAudioClip(ClipItem item)
    {
        playingItems.Remove(item);
    }
}
