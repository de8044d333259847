/*
 * Gives an actor's mesh and material attachments, bound extents and object.
 */
using UnityEngine;

namespace SrpEngine.WebGL
{
    public interface IActorRender
    {
        void GetAttach(out MeshAttach meshAttach, out MaterialAttach materialAttach);
        Vector3 GetBoundExtents();
        GameObject GetGameObject();
    }
}
