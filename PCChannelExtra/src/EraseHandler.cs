/*
 * Keeps the cover as a 64 by 64 colour array, with a bool array marking the erased cells. OnDrag
 * maps the pointer into cells and paints an ellipse. Upload copies the array into the texture
 * shown by the RawImage, and CheckFinish latches finished once. Update then fades the untouched
 * cells, and ResetShow restores the cover and clears every counter.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Scratch to reveal: dragging over the element paints eraseColor into its cover mask. Once the
/// erased share reaches the finish ratio, eraseFinishEvent fires and, unless onlyErase, the rest
/// of the cover fades out at fadeSpeed.
/// </summary>
public class EraseHandler : MonoBehaviour, IDragHandler
{
    /// <summary>
    /// 4096 cells. At the default ratio of 0.6 the erase finishes at 2458 erased cells, since 0.6 ×
    /// 4096 = 2457.6.
    /// </summary>
    private const int MaskSize = 64;
    // Brush radius in the element's units.
    private const float BrushRadius = 20f;

    public Action eraseFinishEvent;
    public Camera mainCamera;
    public float fadeSpeed = 1f;
    public Color eraseColor = new Color(1f, 1f, 1f, 0f);
    public bool onlyErase;

    private Texture2D mask;
    private Color[] pixels;
    private bool[] erased;
    private int erasedCount;
    private float finishRatio = 0.6f;
    private bool finished;
    private float fade;

    private void Awake()
    {
        mask = new Texture2D(MaskSize, MaskSize, TextureFormat.RGBA32, 1, false);
        pixels = new Color[MaskSize * MaskSize];
        erased = new bool[pixels.Length];
        RawImage image = GetComponent<RawImage>();
        if (image != null)
            image.texture = mask;
        // ResetShow fills both arrays and uploads them, so the element starts fully covered.
        ResetShow();
    }

    public void OnDrag(PointerEventData eventData)
    {
        // After finishing, drags stop painting unless onlyErase is set, in which case painting
        // goes on.
        if (finished && !onlyErase)
            return;

        RectTransform rect = transform as RectTransform;
        Vector2 local;
        // Skips points that cannot be mapped onto the element's rectangle.
        if (rect == null || !RectTransformUtility.ScreenPointToLocalPointInRectangle(rect, eventData.position, mainCamera, out local))
            return;

        Rect r = rect.rect;
        // Scales element units to cells, and the 1-unit floor avoids dividing by zero. For a
        // 320-unit-wide element sx is 0.2, so the 20-unit brush spans rx = 4 cells.
        float sx = MaskSize / Mathf.Max(r.width, 1f), sy = MaskSize / Mathf.Max(r.height, 1f);
        float cx = (local.x - r.xMin) * sx, cy = (local.y - r.yMin) * sy;
        float rx = BrushRadius * sx, ry = BrushRadius * sy;
        // Only the ellipse's bounding box is visited, clamped to cells 0 to 63 on each axis.
        for (int y = Mathf.Max(0, (int)(cy - ry)); y < Mathf.Min(MaskSize, (int)(cy + ry) + 1); y++)
        {
            for (int x = Mathf.Max(0, (int)(cx - rx)); x < Mathf.Min(MaskSize, (int)(cx + rx) + 1); x++)
            {
                // Cell centres are tested against an ellipse of radii rx and ry, which stays round
                // in element units when the element is not square.
                float dx = (x + 0.5f - cx) / rx, dy = (y + 0.5f - cy) / ry;
                if (dx * dx + dy * dy <= 1f)
                    Erase(y * MaskSize + x);
            }
        }
        // One upload per drag event, after all its cells are painted.
        Upload();
        CheckFinish();
    }

    /// <summary>
    /// Covers the element again.
    /// </summary>
    public void ResetShow()
    {
        for (int i = 0; i < pixels.Length; i++)
        {
            pixels[i] = Color.white;
            erased[i] = false;
        }
        erasedCount = 0;
        finished = false;
        fade = 0f;
        Upload();
    }

    /// <summary>
    /// Sets the erased share (0 to 1) at which the erase counts as finished.
    /// </summary>
    public void FixErase(float ratio)
    {
        finishRatio = Mathf.Clamp01(ratio);
        // Checked at once, so lowering the ratio below the share already erased finishes straight
        // away. A ratio of 0 finishes even an untouched cover.
        CheckFinish();
    }

    private void Update()
    {
        // Runs only between finishing and the end of the fade, and never with onlyErase.
        if (!finished || onlyErase || fade >= 1f)
            return;

        // fade goes from 0 to 1 in 1 / fadeSpeed seconds, for example 0.5 s at fadeSpeed 2.
        fade = Mathf.Min(1f, fade + fadeSpeed * Time.deltaTime);
        for (int i = 0; i < pixels.Length; i++)
        {
            // Erased cells already hold eraseColor, so only the rest are blended toward it.
            if (!erased[i])
                pixels[i] = Color.Lerp(Color.white, eraseColor, fade);
        }
        Upload();
    }

    private void Erase(int index)
    {
        pixels[index] = eraseColor;
        // Repainting a cell never counts it twice.
        if (!erased[index])
        {
            erased[index] = true;
            erasedCount++;
        }
    }

    private void CheckFinish()
    {
        // finished latches, so eraseFinishEvent fires once until ResetShow clears it.
        if (finished || erasedCount < finishRatio * pixels.Length)
            return;
        finished = true;
        eraseFinishEvent?.Invoke();
    }

    private void Upload()
    {
        // Apply sends the changed pixels to the GPU; without it the shown mask would not change.
        mask.SetPixelData(pixels, 0);
        mask.Apply();
    }
}
