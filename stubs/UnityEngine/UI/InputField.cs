// Stands in for UnityEngine.UI.InputField: a text field whose text and focus are held plainly.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class InputField : Selectable, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public class SubmitEvent : UnityEvent<string> { }
        public class OnChangeEvent : UnityEvent<string> { }

        string m_Text = "";

        // Cut to characterLimit; a change goes to onValueChanged.
        public string text
        {
            get => m_Text;
            set
            {
                value = value ?? "";
                if (characterLimit > 0 && value.Length > characterLimit) value = value.Substring(0, characterLimit);
                if (value == m_Text) return;
                m_Text = value;
                onValueChanged.Invoke(m_Text);
            }
        }
        public bool isFocused { get; set; }
        public Text textComponent { get; set; }
        public Graphic placeholder { get; set; }
        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        public int characterLimit { get; set; }
        public virtual float minWidth => 0f;
        public virtual float minHeight => 0f;
        public virtual float preferredHeight => textComponent != null ? textComponent.preferredHeight : 0f;

        // Focus comes at once; there is no caret or keyboard.
        public void ActivateInputField() => isFocused = true;

        // The label takes the text when the canvas lays out before rendering.
        public virtual void Rebuild(CanvasUpdate update)
        {
            if (update == CanvasUpdate.LatePreRender && textComponent != null) textComponent.text = m_Text;
        }

        // Drag selection of the text is not modelled.
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnDrag(PointerEventData eventData) { }
        public virtual void OnEndDrag(PointerEventData eventData) { }

        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
    }
}
