/*
 * Builds materials for stencil masking: each request is matched against every live entry by base
 * material and all six stencil settings, and an exact match shares that entry's copy and raises
 * its count. A new copy gets its stencil and color mask shader properties set, and each Remove
 * undoes one Add, destroying the copy when the count reaches zero.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// Reference-counted stencil copies of a base material: equal requests share one copy, which
    /// is destroyed when its last user removes it.
    /// </summary>
    public static class RGUIStencilMaterial
    {
        private class MatEntry
        {
            public Material baseMat;
            public Material customMat;
            public int count;
            public int stencilId;
            public StencilOp operation;
            public CompareFunction compareFunction;
            public ColorWriteMask colorMask;
            public int readMask;
            public int writeMask;
        }

        private static List<MatEntry> list = new List<MatEntry>();

        public static Material Add(Material baseMat, int stencilID, StencilOp op, CompareFunction compareFunction, ColorWriteMask colorWriteMask)
        {
            // 255 leaves every bit of the 8-bit stencil value readable and writable.
            return Add(baseMat, stencilID, op, compareFunction, colorWriteMask, 255, 255);
        }

        public static Material Add(Material baseMat, int stencilID, StencilOp op, CompareFunction compareFunction, ColorWriteMask colorWriteMask, int readMask, int writeMask)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                var it = list[i];
                // Matching is a linear scan, so its cost grows with the number of distinct live
                // combinations.
                if (it.baseMat == baseMat && it.stencilId == stencilID && it.operation == op && it.compareFunction == compareFunction
                    && it.colorMask == colorWriteMask && it.readMask == readMask && it.writeMask == writeMask)
                {
                    ++it.count;
                    return it.customMat;
                }
            }

            var entry = new MatEntry
            {
                baseMat = baseMat,
                customMat = new Material(baseMat),
                count = 1,
                stencilId = stencilID,
                operation = op,
                compareFunction = compareFunction,
                colorMask = colorWriteMask,
                readMask = readMask,
                writeMask = writeMask,
            };
            var mat = entry.customMat;
            mat.name = string.Format("Stencil Id:{0}, Op:{1}, Comp:{2}, WriteMask:{3}, ReadMask:{4}, ColorMask:{5} ({6})", stencilID, op, compareFunction, writeMask, readMask, colorWriteMask, baseMat.name);
            // These properties change rendering only if the base material's shader reads them
            // under these names.
            mat.SetInt("_Stencil", stencilID);
            mat.SetInt("_StencilOp", (int)op);
            mat.SetInt("_StencilComp", (int)compareFunction);
            mat.SetInt("_StencilReadMask", readMask);
            mat.SetInt("_StencilWriteMask", writeMask);
            mat.SetInt("_ColorMask", (int)colorWriteMask);
            list.Add(entry);
            return mat;
        }

        public static void Remove(Material customMat)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                var it = list[i];
                if (it.customMat != customMat)
                    continue;
                // The count is lowered only for the first entry holding this material; a material
                // not in the list is ignored.
                if (--it.count == 0)
                {
                    // Object here is UnityEngine.Object; the copy is destroyed at once and its
                    // entry dropped, and returning right after keeps the loop from running past
                    // the removed index.
                    Object.DestroyImmediate(it.customMat);
                    list.RemoveAt(i);
                }
                return;
            }
        }
    }
}
