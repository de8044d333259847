/*
 * Bind finds or adds the adapter on a GameObject and applies the safe area at once. After that,
 * Update reapplies it whenever Screen.safeArea changes. Applying turns the safe area into anchor
 * fractions on this object's RectTransform.
 */
using UnityEngine;

/// <summary>
/// Fits the RectTransform on the same object to the screen's safe area.
/// </summary>
public class SafeAreaAdpater : MonoBehaviour
{
    private Rect appliedArea;

    public static SafeAreaAdpater Bind(GameObject go)
    {
        SafeAreaAdpater adapter = go.GetComponent<SafeAreaAdpater>();
        if (adapter == null)
            adapter = go.AddComponent<SafeAreaAdpater>();
        adapter.Apply();
        return adapter;
    }

    public static bool IsHasSafeArea()
    {
        Rect area = Screen.safeArea;
        // This is true when the safe area is inset on any side, for example when a notch moves x
        // to 80.
        return area.x > 0f || area.y > 0f || area.width < Screen.width || area.height < Screen.height;
    }

    private void Update()
    {
        if (Screen.safeArea != appliedArea)
            Apply();
    }

    private void Apply()
    {
        RectTransform rect = GetComponent<RectTransform>();
        // The area is stored before the early return, so Update does not retry every frame when
        // there is no RectTransform or the screen size is zero.
        appliedArea = Screen.safeArea;
        if (rect == null || Screen.width <= 0 || Screen.height <= 0)
            return;
        Vector2 size = new Vector2(Screen.width, Screen.height);
        // Anchors are fractions of the screen size. A safe-area xMin of 80 on a 2000-wide screen
        // gives anchorMin.x = 0.04.
        rect.anchorMin = new Vector2(appliedArea.xMin / size.x, appliedArea.yMin / size.y);
        rect.anchorMax = new Vector2(appliedArea.xMax / size.x, appliedArea.yMax / size.y);
    }
}
