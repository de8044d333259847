/*
 * Pages are spread evenly over the ScrollRect's horizontal normalized position, from 0 to 1.
 * Dragging stops any glide. Releasing the drag rounds the position to a page, and Update then
 * lerps toward that page's position until it is within 0.001. SetPageCount should be called before
 * paging, since the count starts at 1 and everything snaps to 0.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Page snapping for the horizontal ScrollRect on the same object: after a drag it settles on
/// the nearest page, and JumpToPageEvent fires when the page changes.
/// </summary>
public class ListViewPageScroll : MonoBehaviour, IBeginDragHandler, IEndDragHandler
{
    /// <summary>
    /// This is a rate, not a duration. Each frame closes deltaTime * smoothing of the remaining
    /// gap. At 10 and 60 fps that is about a sixth of the gap per frame.
    /// </summary>
    public float smoothing = 10f;

    public event Action JumpToPageEvent;

    private ScrollRect scrollRect;
    private int pageCount = 1;
    private int nowPage;
    private bool isMoving;
    private float targetPos;

    /// <summary>
    /// The ScrollRect is looked up once and cached. It is null only if the object has no
    /// ScrollRect.
    /// </summary>
    private ScrollRect Rect
    {
        get
        {
            if (scrollRect == null)
                scrollRect = GetComponent<ScrollRect>();
            return scrollRect;
        }
    }

    public void SetPageCount(int totalCount)
    {
        // Counts of zero or less become 1. If the current page no longer exists, the view jumps
        // straight to the new last page. For example, shrinking from 5 pages to 3 while on page 4
        // moves to page 2.
        pageCount = Mathf.Max(1, totalCount);
        if (nowPage >= pageCount)
            JumpToPageImmidate(pageCount - 1);
    }

    public int GetNowPage()
    {
        return nowPage;
    }

    public void JumpToPage(int index)
    {
        SetPage(index);
        isMoving = true;
    }

    public void JumpToPageImmidate(int index)
    {
        SetPage(index);
        isMoving = false;
        // Setting the position directly skips the glide in Update.
        Rect.horizontalNormalizedPosition = targetPos;
    }

    public void OnBeginDrag(PointerEventData e)
    {
        isMoving = false;
    }

    public void OnEndDrag(PointerEventData e)
    {
        float pos = Rect.horizontalNormalizedPosition;
        // The position is scaled to a page and rounded. For example, at 0.6 with 5 pages, 0.6 * 4
        // = 2.4 rounds to page 2, whose target position is 2 / 4 = 0.5.
        JumpToPage(pageCount > 1 ? Mathf.RoundToInt(pos * (pageCount - 1)) : 0);
    }

    private void SetPage(int index)
    {
        index = Mathf.Clamp(index, 0, pageCount - 1);
        // With one page the target is always 0, which avoids dividing by zero.
        targetPos = pageCount > 1 ? (float)index / (pageCount - 1) : 0f;
        // targetPos is set before this check, so jumping to the current page still glides back to
        // it. JumpToPageEvent fires only when the page index actually changes.
        if (index == nowPage)
            return;
        nowPage = index;
        if (JumpToPageEvent != null)
            JumpToPageEvent();
    }

    private void Update()
    {
        if (!isMoving)
            return;
        float pos = Mathf.Lerp(Rect.horizontalNormalizedPosition, targetPos, Time.deltaTime * smoothing);
        // The lerp only approaches the target, so a 0.001 threshold snaps to it exactly and stops
        // the glide.
        if (Mathf.Abs(pos - targetPos) < 0.001f)
        {
            pos = targetPos;
            isMoving = false;
        }
        Rect.horizontalNormalizedPosition = pos;
    }
}
