/*
 * Keeps an object's material list, the material arrays attached by parts per slot, and for each
 * material a flag set of the triggers that enable it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// The materials an object uses, with the parts' materials attached by slot. A material is
    /// enabled by one or more triggers and can render while any trigger holds it.
    /// </summary>
    public class MaterialAttach : MonoBehaviour
    {
        [Flags]
        public enum EnableTriggerFlag
        {
            QualityMode = 1,
        }

        public Material[] materials = new Material[0];
        private Dictionary<int, Material[]> attachItems = new Dictionary<int, Material[]>();
        /// <summary>
        /// A material is present here only while at least one trigger bit is set.
        /// </summary>
        private Dictionary<Material, EnableTriggerFlag> enableFlags = new Dictionary<Material, EnableTriggerFlag>();
        private WebGLMemory.MemoryTag memoryTag;

        public void SetMemoryTag(WebGLMemory.MemoryTag memoryTag)
        {
            this.memoryTag = memoryTag;
        }

        public void EnableMaterial(Material material, EnableTriggerFlag flag, bool isUseLod)
        {
            enableFlags.TryGetValue(material, out var flags);
            // The trigger is OR-ed in, so enabling twice with the same flag equals enabling once.
            enableFlags[material] = flags | flag;
        }

        public void DisableMaterial(Material material, EnableTriggerFlag flag)
        {
            if (enableFlags.TryGetValue(material, out var flags))
            {
                flags &= ~flag;
                // Clearing the last bit removes the material, so IsMaterialCanRendering turns
                // false; a material never enabled is ignored.
                if (flags == 0) enableFlags.Remove(material);
                else enableFlags[material] = flags;
            }
        }

        public bool IsMaterialCanRendering(Material material)
        {
            return null != material && enableFlags.ContainsKey(material);
        }

        public void AddAttachItem(int slot, Material[] materials)
        {
            // A slot holds one array; adding to a used slot replaces it.
            attachItems[slot] = materials;
        }

        public void RemoveAttachItem(int slot)
        {
            attachItems.Remove(slot);
        }
    }
}
