using UnityEngine;

/// <summary>
/// Makes an element bob distance either side of its place, horizontally or vertically, at the
/// shared speed.
/// </summary>
public class FloatTween : MonoBehaviour
{
    public static int speed = 2;

    public float distance = 10f;
    public bool is_hor;

    private Vector3 origin;

    private void OnEnable()
    {
        origin = transform.localPosition;
    }

    private void OnDisable()
    {
        transform.localPosition = origin;
    }

    private void Update()
    {
        Vector3 dir = is_hor ? Vector3.right : Vector3.up;
        transform.localPosition = origin + dir * Mathf.Sin(Time.time * speed) * distance;
    }
}
