using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// On a UI that covers the screen: while any such UI shows, the main camera does not render.
    /// </summary>
    public class MainCameraCullUI : MonoBehaviour
    {
        private static int showCount;
        private static Camera culledCamera;

        private void OnEnable()
        {
            if (showCount++ == 0)
            {
                culledCamera = Camera.main;
                if (culledCamera != null)
                    culledCamera.enabled = false;
            }
        }

        private void OnDisable()
        {
            if (--showCount == 0 && culledCamera != null)
            {
                culledCamera.enabled = true;
                culledCamera = null;
            }
        }
    }
}
