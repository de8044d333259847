/*
 * Keeps a static order counter and a per-group order table that OnGameStop resets;
 * RefreshRenderOrder leaves its effect object untouched.
 */
using UnityEngine;
using System.Collections.Generic;

public static class EffectOrderGroup
{
    private static int curOrder = 0;
    private static Dictionary<string, int> groupOrder = new Dictionary<string, int>();

    private static HashSet<string> invalidDic = new HashSet<string>();

    public static void OnGameStop()
    {
        curOrder = 0;
        groupOrder.Clear();
    }

    public static void RefreshRenderOrder(GameObject effectObj)
    {

    }
}
