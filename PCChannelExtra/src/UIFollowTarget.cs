using UnityEngine;

/// <summary>
/// Keeps a UI element over a world-space target as seen by Camera.
/// </summary>
public class UIFollowTarget : MonoBehaviour
{
    public Transform Target;
    public Canvas Canvas;
    public Camera Camera;

    /// <summary>
    /// The point of rect's local space that lies over worldPos.
    /// </summary>
    public static Vector3 CalculateScreenPosition(Vector3 worldPos, Camera camera, Canvas canvas, RectTransform rect)
    {
        Vector3 screen = camera.WorldToScreenPoint(worldPos);
        Camera uiCamera = canvas.renderMode == RenderMode.ScreenSpaceOverlay ? null : canvas.worldCamera;
        Vector2 local;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(rect, screen, uiCamera, out local);
        return local;
    }

    private void LateUpdate()
    {
        if (Target == null || Camera == null || Canvas == null)
            return;

        RectTransform parent = transform.parent as RectTransform;
        if (parent != null)
            transform.localPosition = CalculateScreenPosition(Target.position, Camera, Canvas, parent);
    }
}
