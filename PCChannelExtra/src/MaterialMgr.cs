/*
 * Keeps, for each renderer, its shared materials as first seen and an optional list of clones made
 * from them. TryGetClonedMaterials builds the clones index for index from the shared list and
 * shows them on the renderer. Add and remove keep both lists aligned. ResumeSharedMaterials
 * destroys the clones, restores the shared set and forgets the renderer. Update drops entries
 * whose renderer is gone, and OnGameStop clears them all.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Per-renderer bookkeeping of shared and cloned materials: effects tint the clones, and
/// ResumeSharedMaterials puts the shared set back on the renderer.
/// </summary>
public class MaterialMgr : SrpEngine.Singleton<MaterialMgr>
{
    private class Item
    {
        /// <summary>
        /// cloned holds one copy per shared entry at the same index, or is null while no clones
        /// exist.
        /// </summary>
        public List<Material> shared = new List<Material>();
        public List<Material> cloned;
    }

    private Dictionary<Renderer, Item> items = new Dictionary<Renderer, Item>();

    /// <summary>
    /// The renderer's materials are read only at the first lookup, so later changes made on the
    /// renderer elsewhere aren't seen.
    /// </summary>
    private Item GetItem(Renderer renderer)
    {
        Item item;
        if (!items.TryGetValue(renderer, out item))
        {
            item = new Item();
            item.shared.AddRange(renderer.sharedMaterials);
            items.Add(renderer, item);
        }
        return item;
    }

    private static void DestroyClones(Item item)
    {
        if (null == item.cloned)
            return;
        foreach (var mat in item.cloned)
        {
            if (null != mat)
                Object.Destroy(mat);
        }
        // A null cloned list is what makes the other methods show the shared list again.
        item.cloned = null;
    }

    // Drops renderers that were destroyed.
    public void Update()
    {
        List<Renderer> dead = null;
        foreach (var kv in items)
        {
            // Unity's overloaded == makes a destroyed renderer equal null, so this finds entries
            // whose renderer is gone.
            if (null == kv.Key)
            {
                if (null == dead) dead = new List<Renderer>();
                dead.Add(kv.Key);
                DestroyClones(kv.Value);
            }
        }
        // Removal waits until after the loop because a dictionary can't change while it is
        // enumerated.
        if (null != dead)
        {
            foreach (var r in dead)
                items.Remove(r);
        }
    }

    public void OnGameStop()
    {
        foreach (var kv in items)
            DestroyClones(kv.Value);
        items.Clear();
    }

    public Material GetSharedMaterial(Renderer renderer)
    {
        if (null == renderer)
            return null;
        Item item;
        // A tracked renderer is answered from the recorded list, since it may be showing clones.
        if (items.TryGetValue(renderer, out item))
            return item.shared.Count > 0 ? item.shared[0] : null;
        return renderer.sharedMaterial;
    }

    /// <summary>
    /// Replaces the whole shared set with one material; clones and extra slots are dropped.
    /// </summary>
    public void SetSharedMaterial(Renderer renderer, Material material)
    {
        if (null == renderer)
            return;
        Item item = GetItem(renderer);
        DestroyClones(item);
        item.shared.Clear();
        item.shared.Add(material);
        renderer.sharedMaterials = item.shared.ToArray();
    }

    public Material[] TryGetSharedMaterials(Renderer renderer)
    {
        Item item;
        if (null == renderer || !items.TryGetValue(renderer, out item))
            return null;
        return item.shared.ToArray();
    }

    public void TryAddSharedMaterial(Renderer renderer, Material material)
    {
        if (null == renderer || null == material)
            return;
        Item item = GetItem(renderer);
        // Skipping duplicates keeps one slot per material, so IndexOf in TryRemoveSharedMaterial
        // finds the right one.
        if (item.shared.Contains(material))
            return;
        item.shared.Add(material);
        if (null != item.cloned)
        {
            // The new clone goes at the same index as its shared entry, keeping the two lists
            // aligned.
            item.cloned.Add(new Material(material));
            renderer.sharedMaterials = item.cloned.ToArray();
        }
        else
        {
            renderer.sharedMaterials = item.shared.ToArray();
        }
    }

    public void TryRemoveSharedMaterial(Renderer renderer, Material material)
    {
        Item item;
        if (null == renderer || !items.TryGetValue(renderer, out item))
            return;
        // The shared index is also the clone's index, so the matching clone is destroyed.
        int index = item.shared.IndexOf(material);
        if (index < 0)
            return;
        item.shared.RemoveAt(index);
        if (null != item.cloned)
        {
            Object.Destroy(item.cloned[index]);
            item.cloned.RemoveAt(index);
            renderer.sharedMaterials = item.cloned.ToArray();
        }
        else
        {
            renderer.sharedMaterials = item.shared.ToArray();
        }
    }

    /// <summary>
    /// Clones every shared material once and shows the clones on the renderer; null without a
    /// renderer.
    /// </summary>
    public Material[] TryGetClonedMaterials(Renderer renderer)
    {
        if (null == renderer)
            return null;
        Item item = GetItem(renderer);
        // Clones are made once; later calls return arrays holding the same clone objects.
        if (null == item.cloned)
        {
            item.cloned = new List<Material>(item.shared.Count);
            foreach (var mat in item.shared)
                item.cloned.Add(null == mat ? null : new Material(mat));
            renderer.sharedMaterials = item.cloned.ToArray();
        }
        return item.cloned.ToArray();
    }

    public Material[] GetClonedMaterials(Renderer renderer)
    {
        // Callers get an empty array instead of null.
        return TryGetClonedMaterials(renderer) ?? new Material[0];
    }

    public Material GetClonedMaterial(Renderer renderer)
    {
        Material[] materials = TryGetClonedMaterials(renderer);
        return null != materials && materials.Length > 0 ? materials[0] : null;
    }

    public void ResumeSharedMaterials(Renderer renderer)
    {
        Item item;
        if (null == renderer || !items.TryGetValue(renderer, out item))
            return;
        DestroyClones(item);
        renderer.sharedMaterials = item.shared.ToArray();
        // Forgetting the renderer makes the next call read its materials afresh.
        items.Remove(renderer);
    }
}
