// Stands in for UnityEngine.UI.InputField: a text field whose text and focus are held plainly.
namespace UnityEngine.UI
{
    public class InputField : Selectable
    {
        public string text { get; set; } = "";
        public bool isFocused { get; set; }

        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
    }
}
