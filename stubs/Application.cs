// Plain stand-in for the Unity engine, which is not rebuilt here: the host (the example, a test) sets these values.
namespace UnityEngine
{
    /// <summary>
    /// The running application's platform, folders and language, as the engine reports them.
    /// </summary>
    public static class Application
    {
        public static bool isEditor = false;
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static string dataPath = string.Empty;
        public static string streamingAssetsPath = string.Empty;
        public static string persistentDataPath = string.Empty;
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        public static int targetFrameRate = -1;
    }
}
