using UnityEngine;

/// <summary>
/// Marks a merged scene renderer and keeps the centre of the objects it merged, which distance
/// culling uses in place of the renderer's own position.
/// </summary>
public class SceneBatchRenderer : MonoBehaviour
{
    public Vector3 centerPosition;
}
