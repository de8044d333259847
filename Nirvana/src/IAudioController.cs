namespace Nirvana
{
	/// <summary>
	/// Control over one sound that is playing.
	/// </summary>
	public interface IAudioController
	{
		bool IsPlaying { get; }

		void Pause();

		void Resume();

		void Stop();
	}
}
