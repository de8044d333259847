using UnityEngine;
using UnityEngine.UI;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// The root of a UI view: its dimming mask and whether it covers the screen. While any
    /// full-screen view shows, the engine event layer is told the game is in a full-screen view.
    /// </summary>
    public class UIBaseView : MonoBehaviour
    {
        public GameObject maskBg;

        private static int fullScreenCount;
        private bool isFullScreen;
        private bool isCounted;

        public void SetMaskBgActive(bool active)
        {
            if (maskBg != null)
                maskBg.SetActive(active);
        }

        public void SetMaskBgAlpha(float alpha)
        {
            var graphic = maskBg != null ? maskBg.GetComponent<Graphic>() : null;
            if (graphic != null)
            {
                var color = graphic.color;
                color.a = alpha;
                graphic.color = color;
            }
        }

        public void SetIsFullScreen(bool isFullScreen)
        {
            this.isFullScreen = isFullScreen;
            UpdateFullScreen();
        }

        private void OnEnable()
        {
            UpdateFullScreen();
        }

        private void OnDisable()
        {
            UpdateFullScreen();
        }

        private void UpdateFullScreen()
        {
            var shouldCount = isFullScreen && isActiveAndEnabled;
            if (shouldCount == isCounted)
                return;
            isCounted = shouldCount;
            fullScreenCount += shouldCount ? 1 : -1;
            WebGLGameEngineEvent.SetIsInFullScreenView(fullScreenCount > 0);
        }
    }
}
