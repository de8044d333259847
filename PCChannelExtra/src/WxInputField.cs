/*
 * Connects pointer events on a Unity InputField to two keyboard helpers. A click shows both
 * keyboards for this field, and destroying the field hides them. On web builds, Awake also
 * attaches a WebGLInput component.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


[RequireComponent(typeof(InputField))]
public class WxInputField : MonoBehaviour, IPointerClickHandler, IPointerExitHandler
{
    private InputField input;

    void Awake()
    {
        if (WebGLChannelAgent.IsWeb())
        {
            this.GetOrAddComponent<global::WebGLSupport.WebGLInput>();
        }
    }
    void OnEnable()
    {
        // Set on enable, so the pointer and destroy handlers use the InputField that the
        // RequireComponent attribute guarantees.
        input = GetComponent<InputField>();
    }

    void OnDestroy()
    {
        WxInputFieldKeyboard.HideKeyboard(input);
        MgcInputFieldKeyboard.HideKeyboard(input);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        WxInputFieldKeyboard.ShowKeyboard(input);
        MgcInputFieldKeyboard.ShowKeyboard(input);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        // While the field still has focus, moving the pointer away keeps the keyboard open for
        // editing.
        if (!input.isFocused)
        {
            WxInputFieldKeyboard.HideKeyboard(input);
            MgcInputFieldKeyboard.HideKeyboard(input);
        }
    }
}
