// Stand-in for UnityEngine.PlayerPrefs (engine not here): int, float and string values kept in
// memory, read from playerprefs.json in the data folder (Application.persistentDataPath) on first
// use and written there by Save().
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public class PlayerPrefs
    {
        private sealed class PrefsFile
        {
            public Dictionary<string, int> ints { get; set; }
            public Dictionary<string, float> floats { get; set; }
            public Dictionary<string, string> strings { get; set; }
        }

        private static Dictionary<string, object> values;

        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); }
        }

        private static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    Load();
                }
                return values;
            }
        }

        private static void Load()
        {
            values = new Dictionary<string, object>();
            string path = FilePath;
            if (!File.Exists(path))
            {
                return;
            }
            PrefsFile file = JsonSerializer.Deserialize<PrefsFile>(File.ReadAllText(path));
            if (file == null)
            {
                return;
            }
            if (file.ints != null)
            {
                foreach (KeyValuePair<string, int> pair in file.ints)
                {
                    values[pair.Key] = pair.Value;
                }
            }
            if (file.floats != null)
            {
                foreach (KeyValuePair<string, float> pair in file.floats)
                {
                    values[pair.Key] = pair.Value;
                }
            }
            if (file.strings != null)
            {
                foreach (KeyValuePair<string, string> pair in file.strings)
                {
                    values[pair.Key] = pair.Value;
                }
            }
        }

        /// <summary>
        /// Not part of Unity: drops the in-memory values so the next access rereads
        /// playerprefs.json, losing anything set since the last Save.
        /// </summary>
        internal static void Reload()
        {
            values = null;
        }

        public static void Save()
        {
            PrefsFile file = new PrefsFile();
            file.ints = new Dictionary<string, int>();
            file.floats = new Dictionary<string, float>();
            file.strings = new Dictionary<string, string>();
            foreach (KeyValuePair<string, object> pair in Values)
            {
                if (pair.Value is int i)
                {
                    file.ints[pair.Key] = i;
                }
                else if (pair.Value is float f)
                {
                    file.floats[pair.Key] = f;
                }
                else
                {
                    file.strings[pair.Key] = (string)pair.Value;
                }
            }
            File.WriteAllText(FilePath, JsonSerializer.Serialize(file, new JsonSerializerOptions { WriteIndented = true }));
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            Values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value ?? "";
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
        }

        public static float GetFloat(string key)
        {
            return Values.TryGetValue(key, out object value) && value is float f ? f : 0f;
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            return Values.TryGetValue(key, out object value) && value is string s ? s : defaultValue;
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
        }

        public static void DeleteAll()
        {
            Values.Clear();
        }
    }
}
