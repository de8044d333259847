using UnityEngine;

namespace Nirvana
{
	/// <summary>
	/// Controls a sound on an AudioSource taken from a pool; stopping gives the source back.
	/// </summary>
	internal sealed class AudioSourceController : IAudioController
	{
		private readonly AudioSourcePool pool;
		private AudioSource source;

		public AudioSourceController(AudioSourcePool pool, AudioSource source)
		{
			this.pool = pool;
			this.source = source;
		}

		public bool IsPlaying
		{
			get { return source != null && source.isPlaying; }
		}

		public void Pause()
		{
			if (source != null)
				source.Pause();
		}

		public void Resume()
		{
			if (source != null)
				source.UnPause();
		}

		public void Stop()
		{
			if (source == null)
				return;
			pool.Release(source);
			source = null;
		}
	}
}
