using UnityEngine;

namespace SrpEngine.Culling
{
    public static class CPUCullingUtility
    {
        /// <summary>
        /// Fraction of the screen height the bounds' sphere covers from the camera: radius over the
        /// half height of the view at the object's distance.
        /// </summary>
        public static float CalcEvaluteSize(Vector3 cameraPos, float cameraFov, Vector3 objectPos, Vector3 boundExtents)
        {
            var halfHeight = Vector3.Distance(cameraPos, objectPos) * Mathf.Tan(cameraFov * 0.5f * Mathf.Deg2Rad);
            if (halfHeight <= 0f)
                return 1f;
            return boundExtents.magnitude / halfHeight;
        }
    }
}
