/*
 * Reports recording success without recording anything. Both start methods return true and ignore
 * their callbacks, Stop returns an empty string, and StopRecorder does nothing.
 */
using System;

namespace Nirvana
{
    public static class AudioRecorder
    {
        public static bool Start(Action<bool, int, string> complete = null)
        {
            return true;
        }

        public static string Stop()
        {
            return string.Empty;
        }

        public static bool StartRecorder(Action<bool, int, string> complete = null)
        {
            return true;
        }

        public static void StopRecorder()
        {
        }
    }
}
