using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds its prefabs as child nodes when it wakes and calls back when enabled or disabled.
/// </summary>
public class NodePrefabList : MonoBehaviour
{
    private static readonly HashSet<NodePrefabList> lists = new HashSet<NodePrefabList>();

    public List<NodePrefabElement> nodeList = new List<NodePrefabElement>();

    private Action onEnable;
    private Action onDisable;

    public void RegisterEnableCallback(Action onEnable, Action onDisable)
    {
        this.onEnable = onEnable;
        this.onDisable = onDisable;
        lists.Add(this);
    }

    public void UnRegisterEnableCallback()
    {
        onEnable = null;
        onDisable = null;
        lists.Remove(this);
    }

    /// <summary>
    /// Drops every list's callbacks, which belong to the stopping game's scripts.
    /// </summary>
    public static void OnGameStop()
    {
        foreach (var list in new List<NodePrefabList>(lists))
            list.UnRegisterEnableCallback();
    }

    /// <summary>
    /// Puts node and its children back to prefab's active state and local transform.
    /// </summary>
    public static void ResetNode(GameObject node, GameObject prefab)
    {
        node.SetActive(prefab.activeSelf);
        Transform n = node.transform, p = prefab.transform;
        n.localPosition = p.localPosition;
        n.localRotation = p.localRotation;
        n.localScale = p.localScale;
        int count = Mathf.Min(n.childCount, p.childCount);
        for (int i = 0; i < count; i++)
            ResetNode(n.GetChild(i).gameObject, p.GetChild(i).gameObject);
    }

    private void Awake()
    {
        foreach (var element in nodeList)
        {
            if (element == null || element.prefab == null)
                continue;
            GameObject node = Instantiate(element.prefab, transform, false);
            node.name = element.prefab.name;
        }
    }

    private void OnEnable()
    {
        onEnable?.Invoke();
    }

    private void OnDisable()
    {
        onDisable?.Invoke();
    }

    private void OnDestroy()
    {
        lists.Remove(this);
    }
}
