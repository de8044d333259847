/*
 * Extension methods that add a handler to one of an EventTriggerListener's delegates. Each one
 * appends del with +=, so calls stack, and the same handler added twice runs twice. None of them
 * removes a handler. Move takes an AxisEventDelegate, and all the others take a
 * PointerEventDelegate, matching the delegate each one extends.
 */
using Nirvana;

/// <summary>
/// Adds a handler for one event type of an EventTriggerListener.
/// </summary>
public static class EventTriggerListenerExtensions
{
    public static void AddPointerUpListener(this EventTriggerListener listener, EventTriggerListener.PointerEventDelegate del) { listener.onPointerUp += del; }
    public static void AddPointerExitListener(this EventTriggerListener listener, EventTriggerListener.PointerEventDelegate del) { listener.onPointerExit += del; }
    public static void AddPointerEnterListener(this EventTriggerListener listener, EventTriggerListener.PointerEventDelegate del) { listener.onPointerEnter += del; }
    public static void AddPointerDownListener(this EventTriggerListener listener, EventTriggerListener.PointerEventDelegate del) { listener.onPointerDown += del; }
    public static void AddPointerClickListener(this EventTriggerListener listener, EventTriggerListener.PointerEventDelegate del) { listener.onPointerClick += del; }
    /// <summary>
    /// The only axis event. Its handler is an AxisEventDelegate rather than a pointer one.
    /// </summary>
    public static void AddMoveListener(this EventTriggerListener listener, EventTriggerListener.AxisEventDelegate del) { listener.onMove += del; }
    public static void AddEndDragListener(this EventTriggerListener listener, EventTriggerListener.PointerEventDelegate del) { listener.onEndDrag += del; }
    public static void AddDropListener(this EventTriggerListener listener, EventTriggerListener.PointerEventDelegate del) { listener.onDrop += del; }
    public static void AddDragListener(this EventTriggerListener listener, EventTriggerListener.PointerEventDelegate del) { listener.onDrag += del; }
    public static void AddBeginDragListener(this EventTriggerListener listener, EventTriggerListener.PointerEventDelegate del) { listener.onBeginDrag += del; }
}
