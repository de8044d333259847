/*
 * Raycasts each left-button release from the main camera into the scene. A hit ClassicableObject
 * gets first claim on the click through its OnClick. If it does not take the click, a hit on a
 * Walkable layer is sent to every registered ground listener, with the world hit point.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Casts each click or tap from the main camera into the scene: a ClickableObject hit gets the
/// click, otherwise a hit on walkable ground goes to the ground listeners.
/// </summary>
public class ClickManager : MonoBehaviour
{
    public delegate void ClickGroundDelegate(Vector3 hitPoint);

    /// <summary>
    /// Set by Awake, so the most recently awakened instance wins. OnDestroy clears it only if it
    /// still points to that instance.
    /// </summary>
    public static ClickManager Instance { get; private set; }

    private readonly List<ClickGroundDelegate> groundListeners = new List<ClickGroundDelegate>();

    private void Awake()
    {
        Instance = this;
    }

    private void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
    }

    public ClickGroundDelegate ListenClickGround(ClickGroundDelegate listener)
    {
        groundListeners.Add(listener);
        // Returns the same delegate so the caller can keep it for UnlistenClickGround. Adding it
        // twice calls it twice per click.
        return listener;
    }

    public void UnlistenClickGround(ClickGroundDelegate listener)
    {
        groundListeners.Remove(listener);
    }

    private void Update()
    {
        if (Input.GetMouseButtonUp(0))
            Click(Input.mousePosition);
    }

    private void Click(Vector3 screenPosition)
    {
        Camera cam = Camera.main;
        if (cam == null)
            return;

        Ray ray = cam.ScreenPointToRay(screenPosition);
        RaycastHit hit;
        // The ray reaches only to the far clip plane, so a click past it hits nothing.
        if (!Physics.Raycast(ray, out hit, cam.farClipPlane, Physics.DefaultRaycastLayers))
            return;

        ClickableObject clickable = hit.collider.GetComponentInParent<ClickableObject>();
        // A ClickableObject that takes the click ends it, and ground listeners are not told.
        if (clickable != null && clickable.OnClick())
            return;

        // Tests the hit object's layer bit against the Walkable mask; an object on layer 8, for
        // example, gives bit 256.
        if (((1 << hit.collider.gameObject.layer) & EditorSupport.LayerMask.Walkable) == 0)
            return;
        // Iterates over a copy, so a listener may unlisten itself during the call.
        foreach (var listener in groundListeners.ToArray())
            listener(hit.point);
    }
}
