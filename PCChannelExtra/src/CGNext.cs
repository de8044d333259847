/*
 * Chains two timelines: when current is playing and its time is within 0.0001 seconds of its
 * duration, current is stopped and next starts.
 */
using System;

using UnityEngine;
using UnityEngine.Playables;

public sealed class CGNext : MonoBehaviour
{
    [SerializeField] private PlayableDirector current;
    [SerializeField] private PlayableDirector next;

    private void Update()
    {
        // Does nothing until both directors are assigned.
        if (this.current == null || this.next == null)
        {
            return;
        }

        if (this.current.state == PlayState.Playing && Math.Abs(this.current.time - this.current.duration) < 0.0001)
        {
            this.current.Stop();
            this.next.Play();
            Debug.Log($"Play: {this.next.name}");
        }
    }
}
