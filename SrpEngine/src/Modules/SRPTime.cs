using UnityEngine;

namespace SrpEngine.Modules
{
    public static class SRPTime
    {
        /// <summary>
        /// The game clock at the start of this frame, in seconds.
        /// </summary>
        public static float GetFrameTime()
        {
            return Time.time;
        }
    }
}
