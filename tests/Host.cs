using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share the engine stand-in's static state, WbSystemSettings and WbTextManager.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Does the engine's part for a test: a fresh device of the given platform, then the start as the engine calls it.
/// </summary>
public static class Host {

    public static string outputPath = AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);

    public static void reset(RuntimePlatform platform, string dataPath) {
        PlayerPrefs.DeleteAll();
        Application.platform = platform;
        Application.isEditor = platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor;
        Application.dataPath = dataPath;
        Application.streamingAssetsPath = Path.Combine(dataPath, "StreamingAssets");
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "persistent");
        Application.systemLanguage = SystemLanguage.English;
        Application.targetFrameRate = -1;
        Screen.width = 1920;
        Screen.height = 1080;
        Screen.sleepTimeout = 0;
        SystemInfo.systemMemorySize = 8192;
        AndroidUtil.locale = string.Empty;
        AndroidUtil.sizeName = 2;
    }

    public static WbAdministration start() {
        WbAdministration administration = new WbAdministration();
        administration.Awake();
        return administration;
    }
}
