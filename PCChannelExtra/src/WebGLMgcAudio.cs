using SrpEngine.WebGL;
using System;

/// <summary>
/// Audio entry points for the Mgc host; playing returns a fresh ClipItem handle every time, so
/// callers can always hold a handle and later pass it to StopAudioClip.
/// </summary>
public class WebGLMgcAudio
{
    public class ClipItem : WebGLWebAudio.IAudioHandler { }

    public static void SetVolume(float volume, bool isBgm)
    {
    }

    public static void PlayBgmInId(int pathId)
    {
    }

    public static void PlayBgm(string path)
    {
    }

    public static void StopBgm()
    {
    }

    public static ClipItem PlayAudioClipInId(int pathId, bool isLoop, Action playEndCallback)
    {
        return new ClipItem();
    }

    public static ClipItem PlayAudioClip(string path, bool isLoop, Action playEndCallback)
    {
        return new ClipItem();
    }

    public static void StopAudioClip(ClipItem item)
    {
    }
}
