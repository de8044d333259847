/*
 * Routes ten EventTrigger callbacks to public delegate fields that callers set. A field that is
 * null means its event is ignored.
 */
using UnityEngine.EventSystems;

namespace Nirvana
{
	/// <summary>
	/// EventTrigger that forwards each event type to one delegate.
	/// </summary>
	public class EventTriggerListener : EventTrigger
	{
		public delegate void PointerEventDelegate(PointerEventData eventData);
		public delegate void BaseEventDelegate(BaseEventData eventData);
		public delegate void AxisEventDelegate(AxisEventData eventData);

		/// <summary>
		/// These are plain delegate fields, so assigning one replaces the earlier handler, while +=
		/// chains several.
		/// </summary>
		public PointerEventDelegate onPointerUp;
		public PointerEventDelegate onPointerExit;
		public PointerEventDelegate onPointerEnter;
		public PointerEventDelegate onPointerDown;
		public PointerEventDelegate onPointerClick;
		public PointerEventDelegate onBeginDrag;
		public PointerEventDelegate onDrag;
		public PointerEventDelegate onEndDrag;
		public PointerEventDelegate onDrop;
		/// <summary>
		/// Move events carry AxisEventData, so onMove needs its own delegate type.
		/// </summary>
		public AxisEventDelegate onMove;

		/// <summary>
		/// None of these overrides calls the base method, so the EventTrigger's own entry list is
		/// not run for these ten events. Entries for other events, such as scroll or submit, still
		/// go through EventTrigger.
		/// </summary>
		public override void OnPointerUp(PointerEventData eventData)
		{
			if (onPointerUp != null) onPointerUp(eventData);
		}

		public override void OnPointerExit(PointerEventData eventData)
		{
			if (onPointerExit != null) onPointerExit(eventData);
		}

		public override void OnPointerEnter(PointerEventData eventData)
		{
			if (onPointerEnter != null) onPointerEnter(eventData);
		}

		public override void OnPointerDown(PointerEventData eventData)
		{
			if (onPointerDown != null) onPointerDown(eventData);
		}

		public override void OnPointerClick(PointerEventData eventData)
		{
			if (onPointerClick != null) onPointerClick(eventData);
		}

		public override void OnBeginDrag(PointerEventData eventData)
		{
			if (onBeginDrag != null) onBeginDrag(eventData);
		}

		public override void OnDrag(PointerEventData eventData)
		{
			if (onDrag != null) onDrag(eventData);
		}

		public override void OnEndDrag(PointerEventData eventData)
		{
			if (onEndDrag != null) onEndDrag(eventData);
		}

		public override void OnDrop(PointerEventData eventData)
		{
			if (onDrop != null) onDrop(eventData);
		}

		/// <summary>
		/// OnMove fires when a navigation direction is pressed while this object is selected in the
		/// EventSystem.
		/// </summary>
		public override void OnMove(AxisEventData eventData)
		{
			if (onMove != null) onMove(eventData);
		}
	}
}
