/*
 * Groups IOverrideOrder entries under one Canvas with a shared order value; IsInvalid reports a
 * null or destroyed groupCanvas.
 */
using System.Collections.Generic;
using UnityEngine;

public class OverrideOrderGroupItem
{
    public HashSet<IOverrideOrder> orderSet = new HashSet<IOverrideOrder>();
    public Canvas groupCanvas;
    public int groupOverrideOrder;
    public bool isDirtry;
    
    public bool IsInvalid()
    {
        return null == groupCanvas;
    }
}
