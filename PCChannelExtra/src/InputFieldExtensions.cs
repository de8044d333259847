using UnityEngine.Events;
using UnityEngine.UI;

public static class InputFieldExtensions
{
    /// <summary>
    /// Adds a listener for the end of editing, called with the text.
    /// </summary>
    public static void AddEndEditListener(this InputField inputField, UnityAction<string> call)
    {
        inputField.onEndEdit.AddListener(call);
    }
}
