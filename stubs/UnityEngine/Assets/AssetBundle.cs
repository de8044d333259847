// Stands in for UnityEngine.AssetBundle: a bundle is a folder of files; a file's extension gives its asset type, an .asset holds the type asked and <scene>.unity a scene's root objects. Resources reads its files here too.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
        {
            { ".prefab", typeof(GameObject) }, { ".playable", typeof(Timeline.TimelineAsset) },
            { ".txt", typeof(TextAsset) }, { ".bytes", typeof(TextAsset) }, { ".json", typeof(TextAsset) }, { ".lua", typeof(TextAsset) },
            { ".png", typeof(Texture2D) }, { ".jpg", typeof(Texture2D) }, { ".tga", typeof(Texture2D) },
            { ".mat", typeof(Material) }, { ".shader", typeof(Shader) }, { ".mesh", typeof(Mesh) },
            { ".ttf", typeof(Font) }, { ".otf", typeof(Font) },
            { ".wav", typeof(AudioClip) }, { ".mp3", typeof(AudioClip) }, { ".ogg", typeof(AudioClip) },
        };

        static readonly List<AssetBundle> s_Bundles = new List<AssetBundle>();
        readonly string m_Folder;
        readonly Dictionary<string, Object> m_Loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        AssetBundle(string folder) { m_Folder = folder; name = Path.GetFileName(folder); }

        // Null when the folder does not exist.
        public static AssetBundle LoadFromFile(string path)
        {
            if (!Directory.Exists(path)) return null;
            var bundle = new AssetBundle(path);
            s_Bundles.Add(bundle);
            return bundle;
        }

        // The root objects of the scene file <sceneName>.unity of a loaded bundle, a JSON list of prefabs (see Json); null when none holds it.
        internal static GameObject[] LoadScene(string sceneName)
        {
            foreach (var bundle in s_Bundles)
            {
                var file = Path.Combine(bundle.m_Folder, sceneName + ".unity");
                if (bundle && File.Exists(file)) return Json.LoadScene(file, bundle.LoadAsset);
            }
            return null;
        }

        public string[] GetAllAssetNames()
        {
            var names = new List<string>();
            foreach (var file in Directory.GetFiles(m_Folder, "*", SearchOption.AllDirectories))
                names.Add(Path.GetRelativePath(m_Folder, file).Replace('\\', '/'));
            return names.ToArray();
        }

        // Finds the file by name, with or without extension, whose type fits; the same object is
        // answered again until it is destroyed. Null when there is none.
        public Object LoadAsset(string name, Type type)
        {
            if (m_Destroyed || string.IsNullOrEmpty(name)) return null;
            type = type ?? typeof(Object);
            var wanted = Path.GetFileNameWithoutExtension(name);
            var dir = Path.Combine(m_Folder, Path.GetDirectoryName(name) ?? "");
            if (!Directory.Exists(dir)) return null;
            foreach (var file in Directory.GetFiles(dir))
            {
                if (!string.Equals(Path.GetFileNameWithoutExtension(file), wanted, StringComparison.OrdinalIgnoreCase)) continue;
                if (Path.HasExtension(name) && !string.Equals(Path.GetFileName(file), Path.GetFileName(name), StringComparison.OrdinalIgnoreCase)) continue;
                var assetType = AssetType(file, type);
                if (assetType == null) continue;
                var key = file + "|" + assetType.Name;
                if (m_Loaded.TryGetValue(key, out var asset) && asset) return asset;
                asset = Create(file, assetType, wanted, LoadAsset);
                m_Loaded[key] = asset;
                return asset;
            }
            return null;
        }

        // The asset a file of a bundle or of Resources holds as the type asked; null when it holds none.
        internal static Object LoadFile(string file, Type type, string assetName, Func<string, Type, Object> assets)
        {
            var assetType = AssetType(file, type ?? typeof(Object));
            return assetType == null ? null : Create(file, assetType, assetName, assets);
        }

        // An .asset, or a .json not asked as text, is the concrete type asked; a picture asked as a Sprite is one.
        static Type AssetType(string file, Type type)
        {
            var ext = Path.GetExtension(file).ToLowerInvariant();
            if (ext == ".asset" || ext == ".json" && type != typeof(TextAsset) && type != typeof(Object))
                return type.IsAbstract || type == typeof(Object) ? null : type;
            if (!s_Types.TryGetValue(ext, out var fileType)) return null;
            if (type == typeof(Sprite) && fileType == typeof(Texture2D)) fileType = typeof(Sprite);
            return type.IsAssignableFrom(fileType) ? fileType : null;
        }

        // Prefabs and other assets are read from their JSON form (see Json); assets names the files it points at.
        static Object Create(string file, Type type, string assetName, Func<string, Type, Object> assets)
        {
            Object asset;
            if (type == typeof(GameObject)) asset = Json.LoadPrefab(file, assets);
            else if (type == typeof(TextAsset)) asset = new TextAsset(File.ReadAllText(file));
            else if (type == typeof(Texture2D) || type == typeof(Sprite))
            {
                var tex = new Texture2D(PngSize(file, 16), PngSize(file, 20), TextureFormat.RGBA32, 1, false);
                tex.name = assetName;
                asset = type == typeof(Sprite) ? Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f)) : tex;
            }
            else if (type == typeof(Shader)) asset = Shader.Find(assetName);
            else if (type == typeof(AudioClip)) asset = new AudioClip { length = WavLength(file) };
            else
            {
                asset = type == typeof(Material) ? new Material((Shader)null) : (Object)Activator.CreateInstance(type, true);
                Json.FillFile(file, asset, assets);
            }
            asset.name = assetName;
            if (asset is ScriptableObject) { Messages.Send(asset, "Awake"); Messages.Send(asset, "OnEnable"); }
            return asset;
        }

        // A canonical WAV's length in seconds: its data bytes (offset 40) over its bytes a second (offset 28); 0 for other or missing files.
        internal static float WavLength(string file)
        {
            var head = new byte[44];
            if (!File.Exists(file)) return 0;
            using (var s = File.OpenRead(file)) if (s.Read(head, 0, 44) < 44 || head[8] != 'W') return 0;
            int rate = BitConverter.ToInt32(head, 28);
            return rate > 0 ? BitConverter.ToInt32(head, 40) / (float)rate : 0;
        }

        // A PNG's width (offset 16) or height (offset 20); 1 for other files.
        static int PngSize(string file, int offset)
        {
            var head = new byte[24];
            using (var s = File.OpenRead(file)) if (s.Read(head, 0, 24) < 24 || head[1] != 'P') return 1;
            return (head[offset] << 24) | (head[offset + 1] << 16) | (head[offset + 2] << 8) | head[offset + 3];
        }
    }
}
