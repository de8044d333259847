/*
 * Holds a serialized list of strings as a ScriptableObject asset.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SrpEngine.WebGL
{
    public class WebGLStringPoolSetting : ScriptableObject
    {
        public List<string> strings = new List<string>();
    }
}
