using UnityEngine;

namespace SrpEngine
{
    /// <summary>
    /// Facts about the camera being rendered and the main camera, set by the pipeline each frame.
    /// </summary>
    public static class Cameras
    {
        public static int cameraWidth;
        public static int camerHeight;
        public static Camera mainCamera;
        public static Vector3 mainCameraPosition;
        public static float mainCameraFOV;
    }
}
