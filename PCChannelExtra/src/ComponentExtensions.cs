/*
 * Extension helpers that look up a component on obj's GameObject and, for the GetOrAdd variants,
 * add one when none is found.
 */
using System;
using UnityEngine;

public static class ComponentExtensions
{
    public static Component GetOrAddComponent(this Component obj, Type type)
    {
        var component = obj.GetComponent(type);
        if (component == null)
        {
            component = obj.gameObject.AddComponent(type);
        }
        return component;
    }

    public static T GetOrAddComponent<T>(this Component obj) where T : Component
    {
        var component = obj.GetComponent<T>();
        if (component == null)
        {
            component = obj.gameObject.AddComponent<T>();
        }
        return component;
    }

    /// <summary>
    /// DontSave is set only on a newly added component; an existing one keeps its own flags.
    /// </summary>
    public static T GetOrAddComponentDontSave<T>(this Component obj) where T : Component
    {
        var component = obj.GetComponent<T>();
        if (component == null)
        {
            component = obj.gameObject.AddComponent<T>();
            component.hideFlags = HideFlags.DontSave;
        }
        return component;
    }

    /// <summary>
    /// Same lookup as GetOrAddComponent, but nothing is added.
    /// </summary>
    public static bool HasComponent(this Component obj, Type type)
    {
        var component = obj.GetComponent(type);
        return component != null;
    }

    public static bool HasComponent<T>(this Component obj) where T : Component
    {
        var component = obj.GetComponent<T>();
        return component != null;
    }
}
