// Stand-in for the Unity engine's PlayerPrefs, Resources and JsonUtility. Not Unity: prefs live in
// memory and Save() writes them to a JSON file that is read back at start, as on a device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> values;
        static string path = "PlayerPrefs.json";

        /// <summary>Host and tests: where prefs are saved; reads that file back (empty prefs when it is absent).</summary>
        public static void Open(string file)
        {
            path = file;
            values = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(file)) : new Dictionary<string, JsonElement>();
        }

        static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (values == null) Open(path);
                return values;
            }
        }

        public static int GetInt(string key) => Values.TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.Number ? v.GetInt32() : 0;
        public static string GetString(string key) => Values.TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.String ? v.GetString() : "";
        public static void SetInt(string key, int value) => Values[key] = JsonSerializer.SerializeToElement(value);
        public static void SetString(string key, string value) => Values[key] = JsonSerializer.SerializeToElement(value);
        public static void Save() => File.WriteAllText(path, JsonSerializer.Serialize(Values));
    }

    public static class Resources
    {
        /// <summary>From the output's Resources folder: a TextAsset for a text file, a Sprite for an image; null when absent.</summary>
        public static T Load<T>(string path) where T : Object
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            if (file == null) return null;
            if (typeof(T) == typeof(TextAsset)) return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) } as T;
            if (typeof(T) == typeof(Sprite)) return new Sprite { name = Path.GetFileName(path) } as T;
            return null;
        }
    }

    public static class JsonUtility
    {
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
    }
}
