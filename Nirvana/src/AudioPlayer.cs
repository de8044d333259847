/*
 * Play and Stop return at once, and Play never calls its complete callback.
 */
using System;

namespace Nirvana
{
	public static class AudioPlayer
	{
		public static void Play (string uri, Action complete = null)
		{
		}

		public static void Stop ()
		{
		}
	}
}
