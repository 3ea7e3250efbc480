// Stand-in for Unity's PlayerPrefs: ints, floats and strings by key, kept in one JSON file and saved on every Set that changes a value.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string filePath;
        static Dictionary<string, object> values;

        // From GAME_PREFS_FILE, else <LocalApplicationData>/MotoRacing/prefs.json. Setting it reloads from the new file.
        public static string FilePath
        {
            get
            {
                if (filePath == null)
                {
                    string env = Environment.GetEnvironmentVariable("GAME_PREFS_FILE");
                    filePath = !string.IsNullOrEmpty(env)
                        ? env
                        : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "MotoRacing", "prefs.json");
                }
                return filePath;
            }
            set
            {
                filePath = value;
                values = null;
            }
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }

        public static void DeleteAll()
        {
            // Unlike Unity's DeleteAll, this also writes the file at once. By default Unity writes
            // preferences to disk only on Save or when the application quits.
            Values.Clear();
            Save();
        }

        public static void Save()
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(FilePath));
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            var ints = new Dictionary<string, int>();
            var floats = new Dictionary<string, float>();
            var strings = new Dictionary<string, string>();
            foreach (var pair in Values)
            {
                if (pair.Value is int)
                    ints[pair.Key] = (int)pair.Value;
                else if (pair.Value is float)
                    floats[pair.Key] = (float)pair.Value;
                else
                    strings[pair.Key] = (string)pair.Value;
            }
            var file = new Dictionary<string, object> { { "int", ints }, { "float", floats }, { "string", strings } };
            File.WriteAllText(FilePath, JsonSerializer.Serialize(file, new JsonSerializerOptions { WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
        }

        // A key holds one type; asking for another type gives the default, as in Unity.
        static T Get<T>(string key, T defaultValue)
        {
            object v;
            if (Values.TryGetValue(key, out v) && v is T)
                return (T)v;
            return defaultValue;
        }

        static void Set(string key, object value)
        {
            object old;
            if (Values.TryGetValue(key, out old) && old.Equals(value))
                return;
            Values[key] = value;
            Save();
        }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                    values = Load(FilePath);
                return values;
            }
        }

        static Dictionary<string, object> Load(string path)
        {
            var result = new Dictionary<string, object>();
            if (!File.Exists(path))
                return result;
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path)))
            {
                JsonElement section;
                if (doc.RootElement.TryGetProperty("int", out section))
                    foreach (JsonProperty p in section.EnumerateObject())
                        result[p.Name] = p.Value.GetInt32();
                if (doc.RootElement.TryGetProperty("float", out section))
                    foreach (JsonProperty p in section.EnumerateObject())
                        result[p.Name] = p.Value.GetSingle();
                if (doc.RootElement.TryGetProperty("string", out section))
                    foreach (JsonProperty p in section.EnumerateObject())
                        result[p.Name] = p.Value.GetString();
            }
            return result;
        }
    }
}
