// Plain stand-in for the Unity engine, which is not rebuilt here: there is no renderer, only the set of enabled
// global keywords and the maximum level of detail.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Global shader settings.
    /// </summary>
    public static class Shader
    {
        public static int globalMaximumLOD = int.MaxValue;
        private static HashSet<string> keywords = new HashSet<string>();

        public static void EnableKeyword(string keyword) {
            keywords.Add(keyword);
        }

        public static void DisableKeyword(string keyword) {
            keywords.Remove(keyword);
        }

        public static bool IsKeywordEnabled(string keyword) {
            return keywords.Contains(keyword);
        }

        public static void WarmupAllShaders() {
        }
    }
}
