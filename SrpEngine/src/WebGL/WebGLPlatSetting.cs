/*
 * Per-build settings asset holding the update, report and channel strings plus feature switches.
 * GetInfo formats every field as one name:value line.
 */
using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// The per-build platform settings asset.
    /// </summary>
    public class WebGLPlatSetting : ScriptableObject
    {
        public string overrideUpdateUrl = "";
        public string channelId = "";
        public bool useShowfps;
        public bool useLoginLog;
        public bool isDebug;
        public string reportUrl = "";
        public bool useProfile;
        public bool autoLuaProfile;
        public bool isUseWebGL2;

        /// <summary>
        /// Booleans print as True or False, and an empty string leaves nothing after its colon.
        /// </summary>
        public string GetInfo()
        {
            return string.Format("overrideUpdateUrl:{0}, channelId:{1}, useShowfps:{2}, useLoginLog:{3}, isDebug:{4}, reportUrl:{5}, useProfile:{6}, autoLuaProfile:{7}, isUseWebGL2:{8}",
                overrideUpdateUrl, channelId, useShowfps, useLoginLog, isDebug, reportUrl, useProfile, autoLuaProfile, isUseWebGL2);
        }
    }
}
