using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A UI element that can be dragged, can take drops and can snap back to where the drag began.
/// </summary>
public class UIDrag : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IDropHandler
{
    /// <summary>
    /// Called on the drop target with the dragged object and the target.
    /// </summary>
    public delegate void DropCallBackAction(GameObject dragObj, GameObject dropObj);

    private bool isCanDrag = true;
    private bool isCanDrop = true;
    private bool isResumePos = true;
    private bool isDragging;
    private Vector3 beginPosition;

    private Action beginDragCallback;
    private Action endDragCallback;
    private DropCallBackAction dropCallback;

    public void SetIsCanDrag(bool isCan) { isCanDrag = isCan; }
    public void SetIsCanDrop(bool isCan) { isCanDrop = isCan; }
    public void SetIsResumePos(bool isResume) { isResumePos = isResume; }

    public void ListenBeginDragCallback(Action callback) { beginDragCallback += callback; }
    public void UnListenBeginDragCallback(Action callback) { beginDragCallback -= callback; }
    public void ListenEndDragCallback(Action callback) { endDragCallback += callback; }
    public void UnListenEndDragCallback(Action callback) { endDragCallback -= callback; }
    public void ListenDropCallback(DropCallBackAction callback) { dropCallback += callback; }
    public void UnListenDropCallback(DropCallBackAction callback) { dropCallback -= callback; }

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (!isCanDrag)
            return;
        isDragging = true;
        beginPosition = transform.position;
        if (beginDragCallback != null)
            beginDragCallback();
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (!isDragging)
            return;
        Vector2 delta = eventData.delta;
        transform.position += new Vector3(delta.x, delta.y, 0f);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (!isDragging)
            return;
        isDragging = false;
        if (isResumePos)
            Resume();
        if (endDragCallback != null)
            endDragCallback();
    }

    /// <summary>
    /// Runs on the object dropped onto; a drop counts only from a UIDrag that may be dragged.
    /// </summary>
    public void OnDrop(PointerEventData eventData)
    {
        GameObject dragObj = eventData.pointerDrag;
        if (!isCanDrop || dragObj == null || dragObj == gameObject)
            return;
        UIDrag drag = dragObj.GetComponent<UIDrag>();
        if (drag == null || !drag.isCanDrag)
            return;
        if (dropCallback != null)
            dropCallback(dragObj, gameObject);
    }

    public void Resume()
    {
        transform.position = beginPosition;
    }
}
