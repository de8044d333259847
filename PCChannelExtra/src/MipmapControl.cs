/*
 * While enabled, including in edit mode, sets each listed texture's mip map bias to the configured
 * value, and puts it back to 0 when disabled.
 */
using UnityEngine;

[ExecuteInEditMode]
public class MipmapControl : MonoBehaviour
{
    [SerializeField]
    private Texture[] textures;

    [SerializeField]
    private float mipMapBias = -1f;
    
    void OnEnable()
    {
        foreach (Texture tex in textures)
        {
            tex.mipMapBias = mipMapBias;
        }
    }

    void OnDisable()
    {
        foreach (Texture tex in textures)
        {
            tex.mipMapBias = 0f;
        }
    }
}
