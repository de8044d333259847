/*
 * Reports a fixed network state. A non-null listener is called once, at once, with state 0 and an
 * empty message, and is not kept for later calls.
 */
using System;

namespace Nirvana
{
    public static class NetWorkState
    {
        private static int curState = 0;
        private static string curMsg = "";

        public static void SetNetWorkStateListener(Action<int, string> callback = null)
        {
            if (callback != null)
                callback(curState, curMsg);
        }
    }
}
