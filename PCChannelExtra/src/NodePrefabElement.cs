using System;
using UnityEngine;

/// <summary>
/// One prefab of a NodePrefabList.
/// </summary>
[Serializable]
public class NodePrefabElement
{
    public GameObject prefab;
}
