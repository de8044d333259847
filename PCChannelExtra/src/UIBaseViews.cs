using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps the snapshot background behind the UI views: while a blurred snapshot is taken the
/// background shows it in place of the main camera's picture.
/// </summary>
public static class UIBaseViews
{
    private static Camera snapShotMainCamera;
    private static RawImage snapShotBackground;
    private static bool isSnapShoting;

    public static void SetSnapShotMainCamera(Camera camera)
    {
        snapShotMainCamera = camera;
    }

    public static void SetSnapShotBackground(RawImage background)
    {
        snapShotBackground = background;
    }

    public static void OnSnapShotStart(RawImage blurImage)
    {
        isSnapShoting = true;
        if (null != snapShotBackground && null != blurImage)
        {
            snapShotBackground.texture = blurImage.texture;
            snapShotBackground.gameObject.SetActive(true);
        }
    }

    public static void OnSnapShotEnd()
    {
        isSnapShoting = false;
    }
}
