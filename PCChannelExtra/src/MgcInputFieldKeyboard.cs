using UnityEngine.UI;

/// <summary>
/// The native keyboard of the Mgc host; this build runs in no such host, so nothing is shown.
/// </summary>
public static class MgcInputFieldKeyboard
{
    public static void ShowKeyboard(InputField inputField)
    {
        if (!WebGLChannelAgent.IsMgc())
            return;
    }

    public static void HideKeyboard(InputField inputField)
    {
        if (!WebGLChannelAgent.IsMgc())
            return;
    }
}
