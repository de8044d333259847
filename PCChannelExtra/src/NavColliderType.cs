/*
 * Tags a GameObject with a GroundType value. The component has no behaviour of its own.
 */
using UnityEngine;

public class NavColliderType : MonoBehaviour
{
    public GroundType cellType;
}
