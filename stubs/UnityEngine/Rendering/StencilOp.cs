// Stands in for UnityEngine.Rendering's stencil state enums (StencilOp, CompareFunction, ColorWriteMask).
using System;

namespace UnityEngine.Rendering
{
    public enum StencilOp { Keep = 0, Zero = 1, Replace = 2 }
    public enum CompareFunction { Equal = 3, Always = 8 }

    [Flags]
    public enum ColorWriteMask { All = 15 }
}
