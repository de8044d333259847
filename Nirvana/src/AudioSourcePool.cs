/*
 * Release stops, clears, deactivates and stacks a source. Acquire reuses the most recently
 * returned one, or else makes a new child object holding a source.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Nirvana
{
	/// <summary>
	/// AudioSources on child objects, reused once they are given back.
	/// </summary>
	public class AudioSourcePool : MonoBehaviour
	{
		private readonly Stack<AudioSource> idle = new Stack<AudioSource>();

		public AudioSource Acquire()
		{
			while (idle.Count > 0)
			{
				AudioSource pooled = idle.Pop();
				// Unity reports an idle source whose object was destroyed as null, so it is
				// dropped.
				if (pooled != null)
				{
					pooled.gameObject.SetActive(true);
					return pooled;
				}
			}
			GameObject go = new GameObject("AudioSource");
			go.transform.SetParent(transform, false);
			return go.AddComponent<AudioSource>();
		}

		public void Release(AudioSource source)
		{
			source.Stop();
			source.clip = null;
			source.gameObject.SetActive(false);
			idle.Push(source);
		}
	}
}
