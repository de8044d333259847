using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the renderers an actor fades out.
/// </summary>
public class ActorFadeout : MonoBehaviour
{
    [SerializeField]
    private List<Renderer> fadeoutList = new List<Renderer>();

    public int GetListSize()
    {
        return fadeoutList.Count;
    }
}
