/*
 * Declares an empty terrain class with no fields or methods.
 */
using UnityEngine;

namespace SrpEngine.Terrain
{
    public class TerrainTextureUtility
    {
    }
}
