/*
 * Voice recording, playback and speech-to-text calls that do no audio work. Each method that takes
 * a completion callback calls it at once, when one is given, with false and the code "-1". The
 * other methods return without effect.
 */
using System;

namespace Nirvana
{
	public static class AudioGVoice
	{
		public static void InitFeesVoice (string appID, string appKey, string openID,
										  string ServerInfo = "", int Language = 0, Action<bool, string, string> complete = null)
		{
			if (complete != null)
				complete (false, "-1", "");
		}

		public static void SpeechToText (string _fileID, Action<bool, string, string> complete = null)
		{
			if (complete != null)
				complete (false, "-1", "");	
		}

		public static void StartRecorder ()
		{
		}

		public static bool StartRecorder2 ()
		{
			return false;
		}

		public static void StopRecorder (Action<bool, string, string> complete = null)
		{
			// Unlike the other callbacks, this one passes "0" rather than an empty string as its
			// third argument.
			if (complete != null)
				complete (false, "-1", "0");
		}

		public static void StartPlay (string fileID, Action<bool, string, string> complete = null)
		{
			if (complete != null)
				complete (false, "-1", "");
		}

		public static void StopPlay ()
		{
		}
	}
}
