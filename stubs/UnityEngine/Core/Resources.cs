// Stands in for UnityEngine.Resources: assets are files under a folder (env UNITY_RESOURCES_DIR, default <app>/Resources), JSON or pictures, read as bundles read theirs.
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
            // A path that includes the file's extension finds the file in this stub. Unity
            // requires the extension to be left out and gives null for such a path.
            if (File.Exists(full)) return full;
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            foreach (var f in Directory.GetFiles(dir, Path.GetFileName(full) + ".*")) return f;
            return null;
        }

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path) => Load(path, typeof(Object));

        // Read as a bundle reads its files (AssetBundle.LoadFile); {"$asset": "path.ext"} names another file of this folder.
        public static Object Load(string path, Type systemTypeInstance)
        {
            // The file is picked by name alone, trying .json first, then the exact path, then the
            // first other extension, without regard to the requested type. Unity chooses, among
            // same-named assets, the one of the requested type.
            string file = FindFile(path);
            return file == null ? null : AssetBundle.LoadFile(file, systemTypeInstance, Path.GetFileNameWithoutExtension(file), Load);
        }
    }

    // Maps JSON onto serialized fields (and the engine's settable properties). A prefab holds
    // {"name", "active", "tag", "layer", "components": [{"type", fields...}], "children": [...]}; any
    // other asset holds its fields. {"$ref": "child/path"} names an object of the prefab by its path,
    // {"$asset": "file.ext"} another file of the same folder, loaded as the field's type; a
    // ScriptableObject field may be written out in place.
    internal static class Json
    {
        // The file's JSON object; an empty one when it holds none.
        static JsonDocument Parse(string file)
        {
            var text = File.ReadAllText(file);
            return JsonDocument.Parse(text.TrimStart().StartsWith("{") ? text : "{}");
        }

        internal static GameObject LoadPrefab(string file, Func<string, Type, Object> assets)
        {
            using var doc = Parse(file);
            return Build(doc.RootElement, assets);
        }

        // A scene file: a list of prefabs, each read as LoadPrefab reads one.
        internal static GameObject[] LoadScene(string file, Func<string, Type, Object> assets)
        {
            using var doc = JsonDocument.Parse(File.ReadAllText(file));
            var roots = new List<GameObject>();
            foreach (var e in doc.RootElement.EnumerateArray()) roots.Add(Build(e, assets));
            return roots.ToArray();
        }

        static GameObject Build(JsonElement e, Func<string, Type, Object> assets)
        {
            var go = BuildPrefab(e, null);
            var fills = new List<KeyValuePair<JsonElement, Component>>();
            CollectFills(e, go, fills);
            foreach (var f in fills) Fill(f.Key, f.Value, go, assets);
            return go;
        }

        internal static void FillFile(string file, object target, Func<string, Type, Object> assets)
        {
            using var doc = Parse(file);
            Fill(doc.RootElement, target, null, assets);
        }

        static GameObject BuildPrefab(JsonElement e, Transform parent)
        {
            var go = new GameObject(e.TryGetProperty("name", out var n) ? n.GetString() : "GameObject");
            GameObject.s_All.Remove(go);
            go.m_Asset = true;
            if (e.TryGetProperty("active", out var a)) go.m_ActiveSelf = a.GetBoolean();
            if (e.TryGetProperty("tag", out var t)) go.m_Tag = t.GetString();
            if (e.TryGetProperty("layer", out var l)) go.m_Layer = l.GetInt32();
            go.transform.SetParentRaw(parent);
            if (e.TryGetProperty("components", out var cs))
                foreach (var c in cs.EnumerateArray()) go.AddComponent(FindType(c.GetProperty("type").GetString()));
            if (e.TryGetProperty("children", out var ch))
                foreach (var child in ch.EnumerateArray()) BuildPrefab(child, go.transform);
            return go;
        }

        static void CollectFills(JsonElement e, GameObject go, List<KeyValuePair<JsonElement, Component>> into)
        {
            if (e.TryGetProperty("components", out var cs))
                foreach (var c in cs.EnumerateArray()) into.Add(new KeyValuePair<JsonElement, Component>(c, go.GetComponent(FindType(c.GetProperty("type").GetString()))));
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

        static void Fill(JsonElement e, object target, GameObject prefab, Func<string, Type, Object> assets)
        {
            for (var t = target.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (e.TryGetProperty(f.Name, out var v) && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)))
                        f.SetValue(target, Read(v, f.FieldType, prefab, assets));
                if (t.Assembly != typeof(Object).Assembly) continue;
                foreach (var p in t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    if (p.GetSetMethod() != null && p.GetIndexParameters().Length == 0 && e.TryGetProperty(p.Name, out var v))
                        p.SetValue(target, Read(v, p.PropertyType, prefab, assets));
            }
        }

        static object Read(JsonElement v, Type type, GameObject prefab, Func<string, Type, Object> assets)
        {
            if (v.ValueKind == JsonValueKind.Null) return null;
            if (typeof(Object).IsAssignableFrom(type))
            {
                if (v.TryGetProperty("$asset", out var file)) return assets(file.GetString(), type);
                if (typeof(ScriptableObject).IsAssignableFrom(type) && !v.TryGetProperty("$ref", out _))
                {
                    var so = ScriptableObject.CreateInstance(type);
                    Fill(v, so, prefab, assets);
                    return so;
                }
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
                foreach (var x in v.EnumerateArray()) arr.SetValue(Read(x, et, prefab, assets), i++);
                return arr;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                foreach (var x in v.EnumerateArray()) list.Add(Read(x, type.GetGenericArguments()[0], prefab, assets));
                return list;
            }
            var obj = Activator.CreateInstance(type, true);
            Fill(v, obj, prefab, assets);
            return obj;
        }
    }
}
