/*
 * Callers register IOverrideOrder entries per canvas with AddOrder and RemoveOrder, which mark a
 * group dirty only when its set actually changes. Update drops groups that are invalid or empty
 * and refreshes the rest. Refresh reads the canvas sortingOrder, keeps entries whose target
 * exists, sorts them by hierarchy position and writes their orders. A change in a canvas's
 * sortingOrder or in the interval also marks groups dirty.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Groups override-order nodes by root canvas and hands each group's nodes the orders above
/// its canvas, one apart in node tree order, within the group interval.
/// </summary>
public class OverrideOrderGroupMgr : Nirvana.Singleton<OverrideOrderGroupMgr>
{
    private readonly Dictionary<Canvas, OverrideOrderGroupItem> groups = new Dictionary<Canvas, OverrideOrderGroupItem>();
    private readonly List<Canvas> invalids = new List<Canvas>();
    private readonly List<IOverrideOrder> sorted = new List<IOverrideOrder>();
    private int interval = 100;
    private bool isUseNodeTreeOptimize = true;

    public void AddOrder(IOverrideOrder order, Canvas groupCanvas)
    {
        OverrideOrderGroupItem group;
        if (!groups.TryGetValue(groupCanvas, out group))
        {
            group = new OverrideOrderGroupItem();
            group.groupCanvas = groupCanvas;
            groups.Add(groupCanvas, group);
        }
        // HashSet.Add returns false for a duplicate, so re-adding an order leaves the dirty flag
        // as it was.
        group.isDirtry |= group.orderSet.Add(order);
    }

    public void RemoveOrder(IOverrideOrder order, Canvas groupCanvas)
    {
        OverrideOrderGroupItem group;
        // Removing from an unknown canvas does nothing, and removing an absent order leaves the
        // group clean.
        if (groups.TryGetValue(groupCanvas, out group))
            group.isDirtry |= group.orderSet.Remove(order);
    }

    public void OnGameStop()
    {
        groups.Clear();
    }

    public void SetGroupCanvasOrderInterval(int interval)
    {
        this.interval = interval;
        foreach (var group in groups.Values)
            group.isDirtry = true;
    }

    /// <summary>
    /// With the optimization a group is ordered again only when it changed; without it, every
    /// update.
    /// </summary>
    public void SetIsUseNodeTreeOptimize(bool value)
    {
        isUseNodeTreeOptimize = value;
    }

    public void Update()
    {
        // Removals are collected and applied after the loop, because a Dictionary cannot change
        // while it is being enumerated.
        invalids.Clear();
        foreach (var pair in groups)
        {
            OverrideOrderGroupItem group = pair.Value;
            if (group.IsInvalid() || group.orderSet.Count == 0)
            {
                invalids.Add(pair.Key);
                continue;
            }

            // This catches a canvas whose sortingOrder moved since the last refresh, for example
            // from 10 to 20, so that its nodes are renumbered.
            if (group.groupOverrideOrder != group.groupCanvas.sortingOrder)
                group.isDirtry = true;
            if (group.isDirtry || !isUseNodeTreeOptimize)
                Refresh(group);
        }
        foreach (var canvas in invalids)
            groups.Remove(canvas);
    }

    private void Refresh(OverrideOrderGroupItem group)
    {
        group.isDirtry = false;
        group.groupOverrideOrder = group.groupCanvas.sortingOrder;

        sorted.Clear();
        foreach (var order in group.orderSet)
        {
            if (order.GetTarget() != null)
                sorted.Add(order);
        }
        // Targets were checked for null just above, so the comparer can safely read their
        // transforms.
        sorted.Sort((a, b) => CompareTreeOrder(a.GetTarget().transform, b.GetTarget().transform));

        // Example: sortingOrder 10 with interval 100 gives max 109, so nodes get 11, 12 and so on,
        // and any past the 99th stay at 109. An interval of 1 or less leaves max at 11, and every
        // node gets 11.
        int max = group.groupOverrideOrder + Mathf.Max(1, interval - 1);
        for (int i = 0; i < sorted.Count; i++)
            sorted[i].SetOverrideOrder(Mathf.Min(group.groupOverrideOrder + 1 + i, max));
    }

    /// <summary>
    /// Depth-first order of the node tree: parents before children, then sibling order.
    /// </summary>
    private static int CompareTreeOrder(Transform a, Transform b)
    {
        // Example: paths [0,2] and [0,2,1] share a prefix, so the shorter one (the parent) sorts
        // first, while [0,1] sorts before [0,2] by sibling index.
        List<int> pa = TreePath(a), pb = TreePath(b);
        int count = Mathf.Min(pa.Count, pb.Count);
        for (int i = 0; i < count; i++)
        {
            if (pa[i] != pb[i])
                return pa[i].CompareTo(pb[i]);
        }
        return pa.Count.CompareTo(pb.Count);
    }

    private static List<int> TreePath(Transform t)
    {
        var path = new List<int>();
        for (; t != null; t = t.parent)
            path.Insert(0, t.GetSiblingIndex());
        return path;
    }
}
