using UnityEngine;

namespace Game
{
    /// <summary>
    /// Attaches an effect object under this node; scene optimisation turns it off when the effect
    /// quality level is below the one it needs.
    /// </summary>
    public class GameObjectAttach : MonoBehaviour
    {
        [SerializeField]
        private GameObject attachObject;

        [SerializeField]
        private int qualityLevel = 0;

        public void SetIsSceneOptimize(bool disable, int effectQualityLevel)
        {
            if (null == attachObject)
                return;
            bool hide = disable && (effectQualityLevel < 0 || effectQualityLevel < qualityLevel);
            attachObject.SetActive(!hide);
        }
    }
}
