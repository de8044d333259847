using UnityEngine;

/// <summary>
/// Virtual joystick.
/// </summary>
public class UIJoystick : MonoBehaviour
{
    public enum JoystickMode
    {
        Fixed,
        Dynamic,
    }
}
