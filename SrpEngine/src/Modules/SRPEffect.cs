using UnityEngine;

namespace SrpEngine.Modules
{
    /// <summary>
    /// An effect's rendering options: whether the visibility optimisation applies while the effect
    /// shows in UI, and per-effect overrides of the rendering flag and quality level (-1: none).
    /// </summary>
    public class SRPEffect : MonoBehaviour
    {
        public bool isOptimizeInUI = true;
        public int overrideCalcRenderingFlag = -1;
        public int overrideQualityLevel = -1;

        public void DisableOptimizeInUI()
        {
            isOptimizeInUI = false;
        }

        public void ResumeOptimizeInUI()
        {
            isOptimizeInUI = true;
        }

        public void SetOverrideCalcRenderingFlag(int flag)
        {
            overrideCalcRenderingFlag = flag;
        }

        public void SetOverrideQualityLevel(int qualityLevel)
        {
            overrideQualityLevel = qualityLevel;
        }
    }
}
