using UnityEngine;

namespace SrpEngine.WebGL
{
    public class MaterialAttach : MonoBehaviour
    {
    }
}
