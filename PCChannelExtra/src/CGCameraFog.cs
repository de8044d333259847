/*
 * While enabled, also in edit mode, the scene's global fog uses this component's mode, color and
 * distances. OnEnable saves the previous RenderSettings values and OnDisable puts them back.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CGCameraFog : MonoBehaviour
{
    [SerializeField] private FogMode mode = FogMode.Linear;
    [SerializeField] private Color color;
    [SerializeField] private float start;
    [SerializeField] private float end;

    private Color oldColor;
    private FogMode oldFogMode;
    private float oldStart;
    private float oldEnd;

    private void OnEnable()
    {
        this.oldColor = RenderSettings.fogColor;
        this.oldFogMode = RenderSettings.fogMode;
        this.oldStart = RenderSettings.fogStartDistance;
        this.oldEnd = RenderSettings.fogEndDistance;

        RenderSettings.fogColor = this.color;
        RenderSettings.fogMode = this.mode;
        RenderSettings.fogStartDistance = this.start;
        RenderSettings.fogEndDistance = this.end;
    }

    /// <summary>
    /// Restores what was saved at the last OnEnable, so fog changes made elsewhere while this was
    /// enabled are overwritten.
    /// </summary>
    private void OnDisable()
    {
        RenderSettings.fogColor = this.oldColor;
        RenderSettings.fogMode = this.oldFogMode;
        RenderSettings.fogStartDistance = this.oldStart;
        RenderSettings.fogEndDistance = this.oldEnd;
    }
}
