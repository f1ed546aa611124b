// Does the engine's part, and no more: sets the engine stand-in's values, starts the game as the engine does, and
// prints what the start found.
// Arguments: [RuntimePlatform name] [SystemLanguage name] [text keys...]
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Starts the game scripts from the command line.
/// </summary>
public class Program {

    public static void Main(string[] args) {
        Application.platform = args.Length > 0 ? Enum.Parse<RuntimePlatform>(args[0]) : RuntimePlatform.WindowsPlayer;
        Application.systemLanguage = args.Length > 1 ? Enum.Parse<SystemLanguage>(args[1]) : SystemLanguage.English;
        Application.isEditor = Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor;
        Application.dataPath = AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
        Application.streamingAssetsPath = Path.Combine(Application.dataPath, "StreamingAssets");
        Application.persistentDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        if(Application.platform == RuntimePlatform.IPhonePlayer) {
            // An iOS build carries StreamingAssets as "Raw".
            string rawPath = Path.Combine(Application.dataPath, "Raw", WbSystemSettings.LOCALISATION_FOLDERNAME);
            Directory.CreateDirectory(rawPath);
            File.Copy(Path.Combine(Application.streamingAssetsPath, WbSystemSettings.LOCALISATION_FOLDERNAME, "language.xml"), Path.Combine(rawPath, "language.xml"), true);
        }

        new WbAdministration().Awake();

        Console.WriteLine(WbTextManager.currentLanguage);
        Console.WriteLine(WbSystemSettings.getDataPath());
        Console.WriteLine(WbSystemSettings.getSavegamePath());
        for(int i = 2; i < args.Length; i++) {
            Console.WriteLine(args[i] + ": " + WbTextManager.getText(args[i]));
        }
    }
}
