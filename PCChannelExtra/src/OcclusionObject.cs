/*
 * Holds an inspector-edited list pairing a GameObject with a Material; Items returns that array
 * itself, not a copy.
 */
using UnityEngine;

public class OcclusionObject : MonoBehaviour
{
    [System.Serializable]
    public struct OcclusionItme
    {
        public GameObject renderer;
        public Material occlusionMaterial;
    }

    [SerializeField]
    OcclusionItme[] items;
    public OcclusionItme[] Items
    {
        get
        {
            return items;
        }
    }
}
