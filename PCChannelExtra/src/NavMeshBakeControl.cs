/*
 * Tags a GameObject with a NavMesh area type, BlockAll by default, also in edit mode.
 */
using UnityEngine;
using UnityEngine.AI;

[ExecuteInEditMode]
public sealed class NavMeshBakeControl : MonoBehaviour
{
    public NavMeshAreaType areaType = NavMeshAreaType.BlockAll;
}
