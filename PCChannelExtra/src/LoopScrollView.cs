/*
 * Keeps offset, the scroll position in cell units, within [0, 1) by moving the first child to the
 * end, or the last to the front, each time offset crosses a whole cell. Every move shifts
 * headIndex by one and flushes the moved child with its new data index. Movement either jumps at
 * once or lerps over a duration in Update, and a drag ends by snapping to the nearest whole cell.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// An endless horizontal scroll over a fixed set of children. A child that scrolls off one end
/// moves to the other and is flushed with its new data index.
/// </summary>
public class LoopScrollView : MonoBehaviour, IBeginDragHandler, IEndDragHandler
{
    public float cellSize = 100f;
    public int childCount;
    /// <summary>
    /// If this list already has entries at Awake, they are used as is and the transform's children
    /// are not read. childCount is then left as set in the inspector.
    /// </summary>
    public LinkedList<GameObject> goLinkedList = new LinkedList<GameObject>();

    private Action<GameObject, int> flushListener;
    // Scroll position in cells; headIndex is the data index of the first child.
    private float offset;
    private int headIndex;
    private bool isMoving;
    private float moveFrom;
    private float moveTo;
    private float moveTime;
    private float moveDuration;
    private Action moveComplete;

    private void Awake()
    {
        if (goLinkedList.Count == 0)
        {
            for (int i = 0; i < transform.childCount; ++i)
                goLinkedList.AddLast(transform.GetChild(i).gameObject);
            childCount = goLinkedList.Count;
        }
        Layout();
    }

    public float GetSingleChildNormalizePos()
    {
        // This is one child's share of the whole strip. For example, 4 children give 0.25, and no
        // children give 0.
        return childCount > 0 ? 1f / childCount : 0f;
    }

    public void AddFlushListener(Action<GameObject, int> listener)
    {
        // Listeners are combined, so adding the same one twice calls it twice on each flush.
        flushListener += listener;
    }

    public void FlushAllChild()
    {
        // Children are flushed in list order with consecutive indices starting at headIndex. After
        // headIndex moves to -2, four children get -2, -1, 0 and 1. Indices can go negative, and
        // mapping them onto data is left to the listener.
        int index = headIndex;
        foreach (GameObject go in goLinkedList)
            Flush(go, index++);
    }

    public void Move()
    {
        Move(1f);
    }

    public void Move(float distance)
    {
        Move(distance, 0f);
    }

    public void Move(float distance, float duration)
    {
        Move(distance, duration, null);
    }

    /// <summary>
    /// Scrolls by distance cells over duration seconds, then calls onComplete.
    /// </summary>
    public void Move(float distance, float duration, Action onComplete)
    {
        // A pending callback from an unfinished move is dropped and replaced by this one.
        moveComplete = onComplete;
        // A zero or negative duration applies the whole distance now and runs the callback before
        // returning.
        if (duration <= 0f)
        {
            isMoving = false;
            SetOffset(offset + distance);
            Complete();
            return;
        }
        moveFrom = offset;
        moveTo = offset + distance;
        moveTime = 0f;
        moveDuration = duration;
        isMoving = true;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        isMoving = false;
    }

    /// <summary>
    /// Applies the drag's distance, then snaps to a whole cell.
    /// </summary>
    public void OnEndDrag(PointerEventData eventData)
    {
        // Dragging right is a positive dragX and lowers the offset. For example, dragging left by
        // 250 px with cellSize 100 adds 2.5 cells. That wraps twice, leaving offset at 0.5 with
        // headIndex two higher.
        float dragX = eventData.position.x - eventData.pressPosition.x;
        SetOffset(offset - dragX / cellSize);
        Snap();
    }

    public void Snap()
    {
        // Mathf.Round sends .5 to the even number, so an offset of exactly 0.5 snaps back to 0,
        // not forward to 1.
        float whole = Mathf.Round(offset);
        Move(whole - offset, 0.2f);
    }

    private void Update()
    {
        if (!isMoving)
            return;
        moveTime += Time.deltaTime;
        // moveDuration is positive whenever isMoving is true, because Move starts an animation
        // only when duration is above 0.
        float t = Mathf.Clamp01(moveTime / moveDuration);
        SetOffset(Mathf.Lerp(moveFrom, moveTo, t));
        if (t >= 1f)
        {
            isMoving = false;
            Complete();
        }
    }

    private void Complete()
    {
        // The callback is cleared before it is called, so the callback can itself start a new move
        // with its own callback.
        Action complete = moveComplete;
        moveComplete = null;
        if (complete != null)
            complete();
    }

    private void SetOffset(float value)
    {
        offset = value;
        // Each turn moves one whole cell. moveFrom and moveTo shift with offset so a running lerp
        // continues from the same visual point. For example, offset 2.3 turns twice and ends at
        // 0.3.
        while (offset >= 1f && goLinkedList.Count > 0)
        {
            offset -= 1f;
            moveFrom -= 1f;
            moveTo -= 1f;
            GameObject first = goLinkedList.First.Value;
            goLinkedList.RemoveFirst();
            goLinkedList.AddLast(first);
            ++headIndex;
            // The child moved to the end gets the last index in the window, headIndex + count - 1.
            Flush(first, headIndex + goLinkedList.Count - 1);
        }
        while (offset < 0f && goLinkedList.Count > 0)
        {
            offset += 1f;
            moveFrom += 1f;
            moveTo += 1f;
            GameObject last = goLinkedList.Last.Value;
            goLinkedList.RemoveLast();
            goLinkedList.AddFirst(last);
            --headIndex;
            // The child moved to the front takes the new headIndex, one below the previous first
            // child.
            Flush(last, headIndex);
        }
        Layout();
    }

    private void Layout()
    {
        int i = 0;
        foreach (GameObject go in goLinkedList)
        {
            Vector3 pos = go.transform.localPosition;
            // Only x is changed. x = (i - offset) * cellSize, so with offset 0.3 and cellSize 100
            // the children sit at -30, 70, 170 and so on.
            go.transform.localPosition = new Vector3((i++ - offset) * cellSize, pos.y, pos.z);
        }
    }

    private void Flush(GameObject go, int index)
    {
        // Flushing with no listener only moves the child.
        if (flushListener != null)
            flushListener(go, index);
    }
}
