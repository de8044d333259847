using System;
using UnityEngine;

namespace Nirvana
{
	/// <summary>
	/// Plays an effect for Duration seconds and calls the waiters when it has run that long.
	/// </summary>
	public class EffectControl : MonoBehaviour
	{
		public float Duration = 1f;

		private bool playing;
		private bool paused;
		private float elapsed;
		private Action finishCallback;

		public void WaitFinsh(Action callback)
		{
			finishCallback += callback;
		}

		public void Play()
		{
			elapsed = 0f;
			playing = true;
			paused = false;
		}

		public void Pause()
		{
			paused = true;
		}

		public void Resume()
		{
			paused = false;
		}

		/// <summary>
		/// Ends the effect now; waiters are called as if it had finished.
		/// </summary>
		public void Stop()
		{
			if (playing)
				Finish();
		}

		/// <summary>
		/// Back to the unplayed state, dropping the waiters.
		/// </summary>
		public void Reset()
		{
			playing = false;
			paused = false;
			elapsed = 0f;
			finishCallback = null;
		}

		private void Update()
		{
			if (!playing || paused)
				return;
			elapsed += Time.deltaTime;
			if (elapsed >= Duration)
				Finish();
		}

		private void Finish()
		{
			playing = false;
			Action callback = finishCallback;
			finishCallback = null;
			if (callback != null)
				callback();
		}
	}
}
