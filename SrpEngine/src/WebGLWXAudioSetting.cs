using UnityEngine;

/// <summary>
/// Audio settings asset that the web audio backends are given. It sits in 003 (global namespace)
/// because SrpEngine.WebGL.WebGLWebAudio takes it too.
/// </summary>
public class WebGLWXAudioSetting : ScriptableObject
{
}
