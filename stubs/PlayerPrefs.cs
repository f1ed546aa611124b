// Plain stand-in for the Unity engine, which is not rebuilt here: the preferences live in memory.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// The player's saved preferences, by key.
    /// </summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> values = new Dictionary<string, string>();

        public static string GetString(string key, string defaultValue) {
            string value;
            return values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetString(string key, string value) {
            values[key] = value;
        }

        public static void DeleteAll() {
            values.Clear();
        }
    }
}
