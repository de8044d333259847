/*
 * Keeps key-up and key-down listeners as multicast string delegates reached through a static
 * Instance. Callers add and remove handlers, but nothing in this class invokes them.
 */
using System;

public class WXKeyboardInput
{
    
    static WXKeyboardInput instance;
    public static WXKeyboardInput Instance
    {
        get
        {
            return instance;
        }
    }

    #region KeyUp

    public void AddOnKeyUpListener(System.Action<string> OnKeyUpAction)
    {
        this.OnKeyUpAction += OnKeyUpAction;
    }

    public void RemoveOnKeyUpListener(System.Action<string> OnKeyUpAction)
    {
        // Removing a handler that was never added leaves the delegate unchanged. Removing the last
        // handler sets the field back to null.
        if (this.OnKeyUpAction != null)
        {
            this.OnKeyUpAction -= OnKeyUpAction;
        }
    }

    #endregion

    #region KeyDown

    public void AddOnKeyDownListener(System.Action<string> OnKeyDownAction)
    {
        this.OnKeyDownAction += OnKeyDownAction;
    }

    public void RemoveOnKeyDownListener(System.Action<string> OnKeyDownAction)
    {
        if (this.OnKeyDownAction != null)
        {
            this.OnKeyDownAction -= OnKeyDownAction;
        }
    }

    /// <summary>
    /// Each += appends, so adding the same handler twice registers it twice, and one removal takes
    /// off one copy.
    /// </summary>
    System.Action<string> OnKeyDownAction;
    System.Action<string> OnKeyUpAction;

    #endregion
}
