using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Timeline;
using UnityEngine.UI;

/// <summary>
/// Plays a cutscene on its PlayableDirector: binds actors to tracks by name, mutes tracks, runs
/// the director at the set speed, fires the frame operas it passes and calls back at the end.
/// SkinBtn skips the cutscene.
/// </summary>
[RequireComponent(typeof(PlayableDirector))]
public class CGController : MonoBehaviour
{
    /// <summary>
    /// An event at a time of the cutscene; its button, shown then, calls the opera callback of
    /// its index.
    /// </summary>
    [Serializable]
    public class FrameOpera
    {
        public double time;
        public int index;
        public Button operaBtn;
    }

    public Action<double, int> frameOperaAction;
    public List<FrameOpera> frameOperaList = new List<FrameOpera>();

    [SerializeField]
    private Button skinBtn;

    private PlayableDirector director;
    private readonly Dictionary<int, Action<int>> operaBtnCallbacks = new Dictionary<int, Action<int>>();
    private Action playEndCallback;
    private float speed = 1f;
    private bool playing;

    public Button SkinBtn
    {
        get { return skinBtn; }
    }

    private void Awake()
    {
        director = GetComponent<PlayableDirector>();
        if (skinBtn != null)
            skinBtn.onClick.AddListener(Skip);
        foreach (var opera in frameOperaList)
        {
            if (opera.operaBtn == null)
                continue;
            FrameOpera o = opera;
            opera.operaBtn.gameObject.SetActive(false);
            opera.operaBtn.onClick.AddListener(() => OnOperaBtn(o));
        }
    }

    public PlayableDirector GetPlayableDirector()
    {
        return director;
    }

    public void SetOperaBtnCallback(int index, Action<int> callback)
    {
        operaBtnCallbacks[index] = callback;
    }

    /// <summary>
    /// Binds actor to the track named trackName; false when there is no such track.
    /// </summary>
    public bool AddActor(GameObject actor, string trackName)
    {
        TrackAsset track = FindTrack(trackName);
        if (track == null)
            return false;

        Animator animator = actor.GetComponentInChildren<Animator>();
        director.SetGenericBinding(track, animator != null ? (UnityEngine.Object)animator : actor);
        return true;
    }

    public void SetTrackMute(string trackName, bool mute)
    {
        TrackAsset track = FindTrack(trackName);
        if (track != null)
            track.muted = mute;
    }

    public void SetPlayEndCallback()
    {
        playEndCallback = null;
    }

    public void SetPlayEndCallback(Action callback)
    {
        playEndCallback = callback;
    }

    public void AddFrameOperaCallBack(Action<double, int> callback)
    {
        frameOperaAction += callback;
    }

    public void SetTimeLineSpeed(float speed)
    {
        this.speed = speed;
    }

    public void Play()
    {
        // The controller advances the director itself, at its own speed.
        director.timeUpdateMode = DirectorUpdateMode.Manual;
        director.time = 0;
        director.Play();
        director.Evaluate();
        playing = true;
    }

    public void Stop()
    {
        playing = false;
        director.Stop();
    }

    /// <summary>
    /// Jumps to the end, firing the operas left on the way, and ends the cutscene.
    /// </summary>
    public void Skip()
    {
        if (!playing)
            return;
        Advance(director.duration);
    }

    private void Update()
    {
        if (playing)
            Advance(director.time + Time.deltaTime * speed);
    }

    private void Advance(double time)
    {
        double from = director.time;
        double to = Math.Min(time, director.duration);
        director.time = to;
        director.Evaluate();

        foreach (var opera in frameOperaList)
        {
            if (opera.time > from && opera.time <= to || from == 0 && opera.time == 0)
                FireOpera(opera);
        }

        if (to >= director.duration)
        {
            Stop();
            playEndCallback?.Invoke();
        }
    }

    private void FireOpera(FrameOpera opera)
    {
        if (opera.operaBtn != null)
            opera.operaBtn.gameObject.SetActive(true);
        frameOperaAction?.Invoke(opera.time, opera.index);
    }

    private void OnOperaBtn(FrameOpera opera)
    {
        opera.operaBtn.gameObject.SetActive(false);
        Action<int> callback;
        if (operaBtnCallbacks.TryGetValue(opera.index, out callback) && callback != null)
            callback(opera.index);
    }

    private TrackAsset FindTrack(string trackName)
    {
        if (director == null || director.playableAsset == null)
            return null;
        foreach (PlayableBinding output in director.playableAsset.outputs)
        {
            if (output.streamName == trackName)
                return output.sourceObject as TrackAsset;
        }
        return null;
    }
}
