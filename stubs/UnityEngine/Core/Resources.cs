// Stands in for UnityEngine.Resources: assets are plain JSON files under a folder (env UNITY_RESOURCES_DIR, default <app>/Resources).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class Resources
    {
        static string Root => Environment.GetEnvironmentVariable("UNITY_RESOURCES_DIR") ?? Path.Combine(AppContext.BaseDirectory, "Resources");

        static string FindFile(string path)
        {
            string full = Path.Combine(Root, path);
            if (File.Exists(full + ".json")) return full + ".json";
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            foreach (var f in Directory.GetFiles(dir, Path.GetFileName(full) + ".*")) return f;
            return null;
        }

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path) => Load(path, typeof(Object));

        // A ScriptableObject file holds its fields; a GameObject file holds
        // {"name", "active", "tag", "layer", "components": [{"type", fields...}], "children": [...]}.
        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = FindFile(path);
            if (file == null) return null;
            using var doc = JsonDocument.Parse(File.ReadAllText(file));
            var root = doc.RootElement;
            if (typeof(ScriptableObject).IsAssignableFrom(systemTypeInstance) && !systemTypeInstance.IsAbstract)
            {
                var so = (ScriptableObject)Activator.CreateInstance(systemTypeInstance, true);
                so.name = Path.GetFileNameWithoutExtension(file);
                Json.Fill(root, so, null);
                Messages.Send(so, "Awake");
                Messages.Send(so, "OnEnable");
                return so;
            }
            if (systemTypeInstance.IsAssignableFrom(typeof(GameObject)) && root.ValueKind == JsonValueKind.Object && root.TryGetProperty("components", out _))
            {
                var go = Json.BuildPrefab(root, null);
                var fills = new List<KeyValuePair<JsonElement, Component>>();
                Json.CollectFills(root, go, fills);
                foreach (var f in fills) Json.Fill(f.Key, f.Value, go);
                return go;
            }
            return null;
        }

    }

    // Maps JSON onto serialized fields; {"$ref": "child/path"} names an object of a prefab by its path.
    internal static class Json
    {
        internal static GameObject BuildPrefab(JsonElement e, Transform parent)
        {
            var go = new GameObject(e.TryGetProperty("name", out var n) ? n.GetString() : "GameObject");
            GameObject.s_All.Remove(go);
            go.m_Asset = true;
            if (e.TryGetProperty("active", out var a)) go.m_ActiveSelf = a.GetBoolean();
            if (e.TryGetProperty("tag", out var t)) go.m_Tag = t.GetString();
            if (e.TryGetProperty("layer", out var l)) go.m_Layer = l.GetInt32();
            go.transform.SetParentRaw(parent);
            foreach (var c in e.GetProperty("components").EnumerateArray())
                go.AddComponent(FindType(c.GetProperty("type").GetString()));
            if (e.TryGetProperty("children", out var ch))
                foreach (var child in ch.EnumerateArray()) BuildPrefab(child, go.transform);
            return go;
        }

        internal static void CollectFills(JsonElement e, GameObject go, List<KeyValuePair<JsonElement, Component>> into)
        {
            foreach (var c in e.GetProperty("components").EnumerateArray())
                into.Add(new KeyValuePair<JsonElement, Component>(c, go.GetComponent(FindType(c.GetProperty("type").GetString()))));
            if (e.TryGetProperty("children", out var ch))
            {
                int i = 0;
                foreach (var child in ch.EnumerateArray()) CollectFills(child, go.transform.GetChild(i++).gameObject, into);
            }
        }

        static Type FindType(string name)
        {
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                var t = asm.GetType(name);
                if (t != null) return t;
            }
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException ex) { types = ex.Types; }
                foreach (var t in types) if (t != null && t.Name == name && typeof(Component).IsAssignableFrom(t)) return t;
            }
            throw new TypeLoadException("Unknown component type " + name);
        }

        internal static void Fill(JsonElement e, object target, GameObject prefab)
        {
            for (var t = target.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (e.TryGetProperty(f.Name, out var v) && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)))
                        f.SetValue(target, Read(v, f.FieldType, prefab));
        }

        static object Read(JsonElement v, Type type, GameObject prefab)
        {
            if (v.ValueKind == JsonValueKind.Null) return null;
            if (typeof(Object).IsAssignableFrom(type))
            {
                if (prefab == null || !v.TryGetProperty("$ref", out var r)) return null;
                var tr = r.GetString().Length == 0 ? prefab.transform : prefab.transform.Find(r.GetString());
                if (tr == null) return null;
                return type == typeof(GameObject) ? tr.gameObject : (object)tr.gameObject.GetComponent(type);
            }
            if (type == typeof(string)) return v.GetString();
            if (type == typeof(bool)) return v.GetBoolean();
            if (type.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(type, v.GetString()) : Enum.ToObject(type, v.GetInt64());
            if (type.IsPrimitive) return Convert.ChangeType(v.GetDouble(), type);
            if (type.IsArray)
            {
                var et = type.GetElementType();
                var arr = Array.CreateInstance(et, v.GetArrayLength());
                int i = 0;
                foreach (var x in v.EnumerateArray()) arr.SetValue(Read(x, et, prefab), i++);
                return arr;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                foreach (var x in v.EnumerateArray()) list.Add(Read(x, type.GetGenericArguments()[0], prefab));
                return list;
            }
            var obj = Activator.CreateInstance(type, true);
            Fill(v, obj, prefab);
            return obj;
        }
    }
}
