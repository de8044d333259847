/*
 * Stores a per-layer cull distance for the attached camera, ignoring negative distances and layer
 * numbers outside the 32-entry array.
 */
using UnityEngine;

public class CameraCullingDistance : MonoBehaviour {

    Camera _camera;
    void Start () {
        _camera = GetComponent<Camera>();
    }

    public void UpdateDistances() {


    }

    public float[] cullDistances = new float[32];

    public void SetDistance(int layer, float distance)
    {
        if (distance < 0 || layer < 0 || layer >= cullDistances.Length)
            return;

        cullDistances[layer] = distance;
        UpdateDistances();
    }
}
