// Stand-in for Unity's Resources: Load(path) from <World.DataPath>/Resources; <path>.json is a prefab, another file a blank asset.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        // Loaded assets, each built once, by file and type.
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        // As in Unity the path has no extension and its case does not matter; nothing there gives null.
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            Type type = systemTypeInstance ?? typeof(Object);
            string folder = Path.Combine(World.DataPath, "Resources");
            string[] parts = path.Replace('\\', '/').Trim('/').Split('/');
            for (int i = 0; i < parts.Length - 1 && folder != null; i++)
                folder = FindEntry(Directory.Exists(folder) ? Directory.GetDirectories(folder) : new string[0], parts[i]);
            if (folder == null || !Directory.Exists(folder))
                return null;
            string name = parts[parts.Length - 1];
            string[] files = Directory.GetFiles(folder);

            string json = FindEntry(files, name + ".json");
            if (json != null)
            {
                GameObject template = Template(json, path);
                if (type.IsAssignableFrom(typeof(GameObject)))
                    return template;
                if (typeof(Component).IsAssignableFrom(type))
                    return template.GetComponent(type);
            }
            foreach (string file in files)
            {
                string extension = Path.GetExtension(file).ToLowerInvariant();
                if (extension == ".json" || extension == ".meta")
                    continue;
                if (!string.Equals(Path.GetFileNameWithoutExtension(file), name, StringComparison.OrdinalIgnoreCase))
                    continue;
                Object asset = BlankAsset(file, type);
                if (asset != null)
                    return asset;
            }
            return null;
        }

        static string FindEntry(string[] entries, string name)
        {
            foreach (string entry in entries)
            {
                if (Path.GetFileName(entry) == name)
                    return entry;
            }
            foreach (string entry in entries)
            {
                if (string.Equals(Path.GetFileName(entry), name, StringComparison.OrdinalIgnoreCase))
                    return entry;
            }
            return null;
        }

        // The prefab's inactive template, outside the world; Instantiate copies it in.
        static GameObject Template(string file, string path)
        {
            string key = file + "|prefab";
            Object cached;
            if (cache.TryGetValue(key, out cached))
                return (GameObject)cached;
            return SceneData.BuildTemplate(File.ReadAllText(file), "Resources/" + path + ".json", root => cache[key] = root);
        }

        // A blank asset of the asked type, or of the file's own kind when the asked type is a base of it.
        static Object BlankAsset(string file, Type asked)
        {
            Type natural = NaturalType(Path.GetExtension(file).ToLowerInvariant());
            Type made;
            if (natural != null && asked.IsAssignableFrom(natural))
                made = natural;
            else if (natural == null && asked != typeof(Object) && !asked.IsAbstract && typeof(Object).IsAssignableFrom(asked)
                     && asked != typeof(GameObject) && !typeof(Component).IsAssignableFrom(asked))
                made = asked;
            else
                return null;

            string key = file + "|" + made.FullName;
            Object cached;
            if (cache.TryGetValue(key, out cached))
                return cached;
            // Only a TextAsset takes the file's content here. For any other type the asset is a
            // new instance that reads nothing from the file, whereas Unity loads the texture,
            // sound, material or font data.
            Object asset = made == typeof(TextAsset) ? new TextAsset(File.ReadAllText(file)) : (Object)ObjectCopier.NewInstance(made);
            asset.name = Path.GetFileNameWithoutExtension(file);
            cache[key] = asset;
            return asset;
        }

        static Type NaturalType(string extension)
        {
            switch (extension)
            {
                case ".png": case ".jpg": case ".jpeg": case ".tga": case ".psd": case ".bmp": case ".gif": case ".exr": case ".tif":
                    return typeof(Texture2D);
                case ".wav": case ".mp3": case ".ogg": case ".aif": case ".aiff":
                    return typeof(AudioClip);
                case ".mat":
                    return typeof(Material);
                case ".ttf": case ".otf":
                    return typeof(Font);
                case ".txt": case ".bytes": case ".xml": case ".csv": case ".html": case ".htm": case ".yaml": case ".fnt":
                    return typeof(TextAsset);
                default:
                    return null;
            }
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // The operation is done at once and nothing is unloaded, the cache included, whereas
            // Unity frees assets that are no longer referenced and finishes the operation
            // asynchronously.
            AsyncOperation operation = new AsyncOperation();
            operation.Finish();
            return operation;
        }

        // Nothing is held apart from the loaded objects themselves, so there is nothing to free.
        public static void UnloadAsset(Object assetToUnload)
        {
        }

        internal static void ClearCache()
        {
            cache.Clear();
        }
    }
}
