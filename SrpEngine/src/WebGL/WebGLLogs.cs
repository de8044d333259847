/*
 * Writes a Unity console error prefixed with its category, as in "[Bundle] message".
 */
using UnityEngine;

namespace SrpEngine.WebGL
{
    public enum WebGLLogType
    {
        Actor,
        Bundle,
    }

    public static class WebGLLogs
    {
        public static void LogError(WebGLLogType logType, string message)
        {
            Debug.LogError(string.Format("[{0}] {1}", logType, message));
        }
    }
}
