/*
 * Plays one sound from the asset's sub items when Play is called. Play gives up with null unless
 * at least one sub item has a clip, picks an item by PlayMode, and sets up a source taken from the
 * pool. It returns a controller whose Stop hands that source back to the pool. sequenceIndex lives
 * on the shared asset, so every caller of Play steps through the same sequence until Reset rewinds
 * it.
 */
using System;
using UnityEngine;

namespace Nirvana
{
	/// <summary>
	/// A sound event: after Delay it plays one of its sub items on a pooled AudioSource.
	/// </summary>
	public class AudioItem : ScriptableObject
	{
		public enum AudioPlayMode
		{
			Random,
			Sequence,
		}

		[SerializeField]
		private float delay;
		[SerializeField]
		private AudioPlayMode playMode;
		[SerializeField]
		private AudioSubItem[] subItems = new AudioSubItem[0];

		private int sequenceIndex;

		public float Delay { get { return delay; } }
		public AudioPlayMode PlayMode { get { return playMode; } }
		public AudioSubItem[] SubItems { get { return subItems; } }

		/// <summary>
		/// Starts the sequence again from the first sub item.
		/// </summary>
		public void Reset()
		{
			sequenceIndex = 0;
		}

		public bool IsValid()
		{
			if (subItems == null)
				return false;
			foreach (AudioSubItem item in subItems)
			{
				if (item != null && item.Clip != null)
					return true;
			}
			return false;
		}

		public IAudioController Play(AudioSourcePool pool)
		{
			if (!IsValid())
				return null;
			AudioSubItem item = playMode == AudioPlayMode.Sequence ? NextInSequence() : PickRandom();
			AudioSource source = pool.Acquire();
			source.clip = item.Clip;
			source.volume = item.Volume;
			source.pitch = item.Pitch;
			source.loop = item.Loop;
			if (delay > 0f)
				source.PlayDelayed(delay);
			else
				source.Play();
			return new AudioSourceController(pool, source);
		}

		private AudioSubItem NextInSequence()
		{
			AudioSubItem item;
			do
			{
				// Entries with no clip are stepped over; for [A, null, B] at index 1 the null is
				// skipped, B is returned and the index wraps to 0. Play calls IsValid first, so
				// the loop ends.
				item = subItems[sequenceIndex % subItems.Length];
				sequenceIndex = (sequenceIndex + 1) % subItems.Length;
			}
			while (item == null || item.Clip == null);
			return item;
		}

		private AudioSubItem PickRandom()
		{
			float total = 0f;
			foreach (AudioSubItem item in subItems)
			{
				if (item != null && item.Clip != null)
					total += item.Weight;
			}
			// Range is inclusive at total; for weights 1 and 3, a pick of 2.5 passes the first
			// item (2.5 < 1 fails, 1.5 left) and returns the second.
			float pick = UnityEngine.Random.Range(0f, total);
			AudioSubItem last = null;
			foreach (AudioSubItem item in subItems)
			{
				if (item == null || item.Clip == null)
					continue;
				last = item;
				if (pick < item.Weight)
					return item;
				pick -= item.Weight;
			}
			// This is reached only when pick lands exactly on total, so the last valid item takes
			// that edge.
			return last;
		}
	}
}
