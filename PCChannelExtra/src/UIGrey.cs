/*
 * Swaps the material of every Graphic under this object, inactive ones included, for a grey one,
 * and puts the recorded originals back when switched off.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns every Graphic under this object grey with a given material, and back.
/// </summary>
public class UIGrey : MonoBehaviour
{
    private bool isGrey;
    private readonly Dictionary<Graphic, Material> originMaterials = new Dictionary<Graphic, Material>();

    public bool GetIsGrey()
    {
        return isGrey;
    }

    public void SetIsGrey(bool grey, Material greyMat)
    {
        // This guard stops a second grey call from recording the grey material as an original.
        if (grey == isGrey)
            return;
        isGrey = grey;
        if (grey)
        {
            foreach (Graphic graphic in GetComponentsInChildren<Graphic>(true))
            {
                originMaterials[graphic] = graphic.material;
                graphic.material = greyMat;
            }
        }
        else
        {
            foreach (KeyValuePair<Graphic, Material> pair in originMaterials)
            {
                // Skips Graphics destroyed since they were greyed.
                if (pair.Key != null)
                    pair.Key.material = pair.Value;
            }
            originMaterials.Clear();
        }
    }
}
