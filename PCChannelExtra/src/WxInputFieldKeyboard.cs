/*
 * Static keyboard bridge for one target InputField. OnConfirm and OnComplete clear the showing
 * flag and write the returned text into targetInputField, or log an error when no target is set.
 * The initialize, stop, show, hide and input handlers have empty bodies, and nothing here assigns
 * targetInputField.
 */
using UnityEngine;
using UnityEngine.UI;


public class WxInputFieldKeyboard
{
    static bool isInitialize = false;
    static bool isShowing = false;
    static InputField targetInputField = null;

    public static void Initialize()
    {
    }

    public static void OnGameStop()
    {
    }

    public static void ShowKeyboard(InputField inputField)
    {
    }

    public static void HideKeyboard(InputField inputField)
    {
    }

    public static void OnConfirm(string value)
    {
        // Cleared before the null check, so the keyboard counts as hidden even when no field
        // receives the text.
        isShowing = false;
        if (null == targetInputField)
        {
            Debug.LogErrorFormat("[WxInputFieldKeyboard] OnConfirm, Error, targetInputField is null  {0}", value);
            return;
        }

        targetInputField.text = value;
    }

    public static void OnComplete(string value)
    {
        // Same as OnConfirm: the flag resets first, then the value replaces the field's whole text
        // rather than being appended.
        isShowing = false;
        if (null == targetInputField)
        {
            Debug.LogErrorFormat("[WxInputFieldKeyboard] OnConfirm, Error, targetInputField is null  {0}", value);
            return;
        }

        targetInputField.text = value;
    }

    static void OnInput(string result)
    {
    }
}
