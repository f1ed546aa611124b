/*
 * Works out once, at startup, which platform the game runs on, and keeps that result, the data and
 * savegame folders, the chosen text language and the shader quality keywords in static fields.
 * `initSystemSettings` must run first. It reads the device locale, picks the language and resets
 * the platform record. `setDataPath` then fills in the platform, and `setSavegamePath` and
 * `setShaderDefines` build on what it found. The getters and `WbTextManager` read the stored paths
 * and language afterwards. Called before initialisation, the path getters return bare relative
 * folder names.
 */
using UnityEngine;
using System;
using System.IO;

/// <summary>
/// Contains platform specific informations
/// </summary>
public class WbSystemSettings {

    public const string GAME_FOLDERNAME = "ConstructionSimulator2014";			// foldername placed below users saved-games-folder
    public const string SAVEGAME_FOLDERNAME = "Profiles";						// foldername for savegame placed in game-foldername
    public const string SCREENSHOT_FOLDERNAME = "Screenshots";					// foldername for screenshots placed in game-foldername
    public const string MUSIC_FOLDERNAME = "Music";								// foldername for music placed in streamingAssets-folder
    public const string LOCALISATION_FOLDERNAME = "Localisation";				// foldername for lang-xml-files placed in streamingAssets-folder
    public const string MISSIONS_FOLDERNAME = "Missions";						// foldername for missions placed in streamingAssets-folder
    public const string EVENTS_FOLDERNAME = "Events";							// foldername for events placed in streamingAssets-folder
    public const string HEROMISSIONS_FOLDERNAME = "HeroMissions";				// foldername for hero missions placed in streamingAssets-folder
    public const string TUTORIALS_FOLDERNAME = "Tutorials";						// foldername for tutorials placed in streamingAssets-folder
    public const string BUILDERMISSIONS_FOLDERNAME = "BuilderMissions";			// foldername for builder missions placed in streamingAssets-folder

    /// <summary>
    /// Empty until `setDataPath` runs. It stays empty on an unsupported player platform, so every
    /// path built from it is then relative.
    /// </summary>
    private static string dataPath = string.Empty;
    private static string savegamePath = string.Empty;
    public static WbPlatform wbPlatform = new WbPlatform();
    public static bool isDebug = false;
    /// <summary>
    /// The Unity language matching `WbTextManager.currentLanguage`. Codes that have no branch of
    /// their own map to English.
    /// </summary>
    public static SystemLanguage systemLanguage = SystemLanguage.German;
	/// <summary>
	/// Device locale read at startup. It is used only when the automatic language falls through to
	/// English.
	/// </summary>
	public static string languageLocale = string.Empty;

    /// <summary>
    /// The order matters. The locale must be read before `setSystemLanguage`, whose English
    /// fallback branch uses it. `setSavegamePath` and `setShaderDefines` rely on `platformMain`,
    /// `isPhone` and `platformDetail`, which only `setDataPath` fills in. Shaders are warmed up
    /// last so the warmed variants match the keywords just set.
    /// </summary>
    public static void initSystemSettings() {
        AndroidUtil androidUtil = new AndroidUtil();
		languageLocale = androidUtil.GetSystemLanguage();
        setSystemLanguage();
        dataPath = string.Empty;
        savegamePath = string.Empty;
        // A fresh platform record means a second call does not inherit `isMobile` or `isPhone`
        // from the first one.
        wbPlatform = new WbPlatform();
        isDebug = false;
        setDataPath();
        setSavegamePath();
        if(wbPlatform.isMobile) {
            Application.targetFrameRate = 30;
        }
        setShaderDefines();
        Shader.WarmupAllShaders();
    }

    public static string getDataPath() {
        return dataPath;
    }

    private static void setDataPath() {
        if(Application.isEditor) {
            // The editor reads streaming assets straight from the project's Assets folder, for
            // example `<Assets>/StreamingAssets/`.
            dataPath = Application.dataPath + Path.DirectorySeparatorChar + "StreamingAssets" + Path.DirectorySeparatorChar;
            // An editor on any other OS sets a data path but no platform, so the Unknown check
            // below still logs an error.
            if(Application.platform == RuntimePlatform.OSXEditor) {
                wbPlatform.platformMain = WbPlatformMain.EditorMac;
            }
            else if(Application.platform == RuntimePlatform.WindowsEditor) {
                wbPlatform.platformMain = WbPlatformMain.EditorWin;
            }
        }
        else {
            if(Application.platform == RuntimePlatform.WindowsPlayer) {
                dataPath = Application.dataPath + Path.DirectorySeparatorChar + "StreamingAssets" + Path.DirectorySeparatorChar;
                wbPlatform.platformMain = WbPlatformMain.PlayerWin;
            }
            else if(Application.platform == RuntimePlatform.OSXPlayer) {
                dataPath = Application.dataPath + Path.DirectorySeparatorChar + "StreamingAssets" + Path.DirectorySeparatorChar;
                wbPlatform.platformMain = WbPlatformMain.PlayerMac;
            }
            else if(Application.platform == RuntimePlatform.IPhonePlayer) {
                wbPlatform.platformMain = WbPlatformMain.IOS;
                wbPlatform.isMobile = true;
                // iOS builds place streaming assets under `Raw` inside the app data path.
                dataPath = Application.dataPath + Path.DirectorySeparatorChar + "Raw" + Path.DirectorySeparatorChar;
                // Mobile players keep the screen from dimming while the game runs.
                Screen.sleepTimeout = SleepTimeout.NeverSleep;
            }
            else if(Application.platform == RuntimePlatform.Android) {
                wbPlatform.platformMain = WbPlatformMain.Android;
                wbPlatform.isMobile = true;
                AndroidUtil androidUtil = new AndroidUtil();
                int sizeName = androidUtil.getSizeName();
                // The size value comes from `AndroidUtil`. Any value below 3 marks the device as a
                // phone, which later lowers shader quality on small or low-memory devices.
                if(sizeName < 3) {
                    wbPlatform.isPhone = true;
                }
				wbPlatform.platformDetail = WbPlatformDetail.Android;
                // On Android the streaming assets path is not a plain file path, so
                // `WbTextManager.loadTexts` reads from it through `WWW` instead of a
                // `StreamReader`. The path is joined with "/" rather than the platform separator.
                dataPath = Application.streamingAssetsPath + "/";
                Screen.sleepTimeout = SleepTimeout.NeverSleep;
            }
        }
        // Catches every case where no branch assigned a main platform. In that case
        // `setSavegamePath` also logs its own error and leaves the savegame path empty.
        if(wbPlatform.platformMain == WbPlatformMain.Unknown) {
            Debug.LogError("Error while setting data path: Platform not supported");
        }
    }

    public static string getSavegamePath() {
        return savegamePath;
    }

    /// <summary>
    /// Mac builds use `&lt;Personal&gt;/Saved Games/ConstructionSimulator2014/Profiles/`. Windows
    /// builds go one level up from Personal first, as in `&lt;Personal&gt;/../Saved
    /// Games/ConstructionSimulator2014/Profiles/`. Editor runs add a `Debug` folder so their
    /// profiles stay apart from player saves. Mobile builds use the persistent data path instead.
    /// </summary>
    private static void setSavegamePath() {
        if(wbPlatform.platformMain == WbPlatformMain.PlayerMac) {
            savegamePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar + "Saved Games" + Path.DirectorySeparatorChar + GAME_FOLDERNAME + Path.DirectorySeparatorChar + SAVEGAME_FOLDERNAME + Path.DirectorySeparatorChar;
        }
        else if(wbPlatform.platformMain == WbPlatformMain.EditorMac) {
            savegamePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar + "Saved Games" + Path.DirectorySeparatorChar + GAME_FOLDERNAME + Path.DirectorySeparatorChar + SAVEGAME_FOLDERNAME + Path.DirectorySeparatorChar + "Debug" + Path.DirectorySeparatorChar;
        }
        else if(wbPlatform.platformMain == WbPlatformMain.PlayerWin) {
            savegamePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar + ".." + Path.DirectorySeparatorChar + "Saved Games" + Path.DirectorySeparatorChar + GAME_FOLDERNAME + Path.DirectorySeparatorChar + SAVEGAME_FOLDERNAME + Path.DirectorySeparatorChar;
        }
        else if(wbPlatform.platformMain == WbPlatformMain.EditorWin) {
            savegamePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar + ".." + Path.DirectorySeparatorChar + "Saved Games" + Path.DirectorySeparatorChar + GAME_FOLDERNAME + Path.DirectorySeparatorChar + SAVEGAME_FOLDERNAME + Path.DirectorySeparatorChar + "Debug" + Path.DirectorySeparatorChar;
        }
        else if(wbPlatform.platformMain == WbPlatformMain.IOS) {
            savegamePath = Application.persistentDataPath + Path.DirectorySeparatorChar + GAME_FOLDERNAME + Path.DirectorySeparatorChar + SAVEGAME_FOLDERNAME + Path.DirectorySeparatorChar;
        }
        else if(wbPlatform.platformMain == WbPlatformMain.Android) {
            savegamePath = Application.persistentDataPath + Path.DirectorySeparatorChar + GAME_FOLDERNAME + Path.DirectorySeparatorChar + SAVEGAME_FOLDERNAME + Path.DirectorySeparatorChar;
        }
        else {
            Debug.LogError("Error while setting savegame path: Platform not supported");
        }
    }

    /// <summary>
    /// Sets the Unity language and the text column code that `WbTextManager.getText` uses to index
    /// every entry. Only the codes filled in by `WbTextData.initTextEntrys` can be looked up.
    /// `specialLanguage` is reset first because only some branches set it, and it makes `getText`
    /// strip bracketed formatting tags.
    /// </summary>
    public static void setSystemLanguage() {
        WbTextManager.specialLanguage = false;
        // A debug override forces Chinese and skips both the saved choice and the system language.
        if(WbAdministration.instance.fakeChinese) {
            systemLanguage = SystemLanguage.Chinese;
            WbTextManager.currentLanguage = "cn";
            WbTextManager.specialLanguage = true;
            return;
        }
        // The stored player choice. When no choice is saved, the value "automatic" follows the OS
        // language.
        string savedLanguage = PlayerPrefs.GetString("cs2014_language", "automatic");
        if(savedLanguage.Equals("automatic")) {
            if(Application.systemLanguage == SystemLanguage.German) {
                systemLanguage = SystemLanguage.German;
                WbTextManager.currentLanguage = "de";
            }
            else if(Application.systemLanguage == SystemLanguage.French) {
                systemLanguage = SystemLanguage.French;
                WbTextManager.currentLanguage = "fr";
            }
            else if(Application.systemLanguage == SystemLanguage.Spanish) {
                systemLanguage = SystemLanguage.Spanish;
                WbTextManager.currentLanguage = "es";
            }
            else if(Application.systemLanguage == SystemLanguage.Portuguese) {
                systemLanguage = SystemLanguage.Portuguese;
                WbTextManager.currentLanguage = "pt";
            }
            else if(Application.systemLanguage == SystemLanguage.Chinese) {
                systemLanguage = SystemLanguage.Chinese;
                WbTextManager.currentLanguage = "cn";
                WbTextManager.specialLanguage = true;
            }
            else if(Application.systemLanguage == SystemLanguage.Russian) {
                systemLanguage = SystemLanguage.Russian;
                WbTextManager.currentLanguage = "ru";
                WbTextManager.specialLanguage = true;
            }
            else if(Application.systemLanguage == SystemLanguage.Korean) {
                systemLanguage = SystemLanguage.Korean;
                WbTextManager.currentLanguage = "kr";
                WbTextManager.specialLanguage = true;
            }
            else if(Application.systemLanguage == SystemLanguage.Italian) {
                systemLanguage = SystemLanguage.Italian;
                WbTextManager.currentLanguage = "it";
            }
            else if(Application.systemLanguage == SystemLanguage.Turkish) {
                systemLanguage = SystemLanguage.Turkish;
                WbTextManager.currentLanguage = "tr";
            }
            else if(Application.systemLanguage == SystemLanguage.Dutch) {
                systemLanguage = SystemLanguage.Dutch;
                WbTextManager.currentLanguage = "nl";
            }
            else if(Application.systemLanguage == SystemLanguage.Japanese) {
                systemLanguage = SystemLanguage.Japanese;
                WbTextManager.currentLanguage = "jp";
                WbTextManager.specialLanguage = true;
            }
            else if(Application.systemLanguage == SystemLanguage.Thai) {
                systemLanguage = SystemLanguage.Thai;
                WbTextManager.currentLanguage = "th";
                WbTextManager.specialLanguage = true;
            }
            else if(Application.systemLanguage == SystemLanguage.Arabic) {
                systemLanguage = SystemLanguage.Arabic;
                WbTextManager.currentLanguage = "ar";
                WbTextManager.specialLanguage = true;
            }
            else if(Application.systemLanguage == SystemLanguage.Hebrew) {
                systemLanguage = SystemLanguage.Hebrew;
                WbTextManager.currentLanguage = "he";
                WbTextManager.specialLanguage = true;
            }
            else {
				// For an OS language with no branch above, the text column comes from the device
				// locale. For example, "en" selects the "us" column and "en-UK" selects "en",
				// while every unlisted locale also gets "en". Unity's language is English in all
				// of these cases.
				if(languageLocale == "hi-IN") {
					WbTextManager.currentLanguage = "hi";
				}
				else if(languageLocale == "bn") {
					WbTextManager.currentLanguage = "bn";
				}
				else if(languageLocale == "en-UK") {
					WbTextManager.currentLanguage = "en";
				}
				else if(languageLocale == "en") {
					WbTextManager.currentLanguage = "us";
				}
				else {
					WbTextManager.currentLanguage = "en";
				}
                systemLanguage = SystemLanguage.English;
            }
        }
        else if(savedLanguage.Equals("de")) {
            systemLanguage = SystemLanguage.German;
            WbTextManager.currentLanguage = savedLanguage;
        }
        else if(savedLanguage.Equals("fr")) {
            systemLanguage = SystemLanguage.French;
            WbTextManager.currentLanguage = savedLanguage;
        }
        else if(savedLanguage.Equals("es")) {
            systemLanguage = SystemLanguage.Spanish;
            WbTextManager.currentLanguage = savedLanguage;
        }
        else if(savedLanguage.Equals("pt")) {
            systemLanguage = SystemLanguage.Portuguese;
            WbTextManager.currentLanguage = savedLanguage;
        }
        else if(savedLanguage.Equals("us")) {
            systemLanguage = SystemLanguage.English;
            WbTextManager.currentLanguage = savedLanguage;
        }
        else if(savedLanguage.Equals("cn")) {
            systemLanguage = SystemLanguage.Chinese;
            WbTextManager.currentLanguage = savedLanguage;
            WbTextManager.specialLanguage = true;
        }
        else if(savedLanguage.Equals("ru")) {
            systemLanguage = SystemLanguage.Russian;
            WbTextManager.currentLanguage = savedLanguage;
            WbTextManager.specialLanguage = true;
        }
        else if(savedLanguage.Equals("kr")) {
            systemLanguage = SystemLanguage.Korean;
            WbTextManager.currentLanguage = savedLanguage;
            WbTextManager.specialLanguage = true;
        }
        else {
            systemLanguage = SystemLanguage.English;
            WbTextManager.currentLanguage = savedLanguage;
        }
    }

    // Dir-Extensions
    public static string getScreenshotPath() {
        // Screenshots sit inside the profile folder, for example `.../Profiles/Screenshots/`. This
        // path is empty-based when the platform was not supported.
        return getSavegamePath() + SCREENSHOT_FOLDERNAME + Path.DirectorySeparatorChar;
    }

    public static string getMusicPath() {
        // The content folders below all hang off the data path, for example `<data path>Music/`.
        return dataPath + MUSIC_FOLDERNAME + Path.DirectorySeparatorChar;
    }

    public static string getLocalisationPath() {
        return dataPath + LOCALISATION_FOLDERNAME + Path.DirectorySeparatorChar;
    }

    public static string getMissionsPath() {
        return dataPath + MISSIONS_FOLDERNAME + Path.DirectorySeparatorChar;
    }

    public static string getEventsPath() {
        return dataPath + EVENTS_FOLDERNAME + Path.DirectorySeparatorChar;
    }

    public static string getHeroMissionsPath() {
        return dataPath + HEROMISSIONS_FOLDERNAME + Path.DirectorySeparatorChar;
    }

    public static string getTutorialsPath() {
        return dataPath + TUTORIALS_FOLDERNAME + Path.DirectorySeparatorChar;
    }

    public static string getBuilderMissionsPath() {
        return dataPath + BUILDERMISSIONS_FOLDERNAME + Path.DirectorySeparatorChar;
    }

    /// <summary>
    /// Starts with every feature on and only switches features off, so any rule that matches lowers
    /// quality. For example, a phone with an 800x480 screen and 2048 MB of memory ends up weak,
    /// with no lightmaps and no trees, but it keeps its normal maps. Only the first rule, iPhone 4
    /// detail or the test flag, also turns off normal maps.
    /// </summary>
    public static void setShaderDefines() {
        bool normalMapsOn = true;
        bool lightMapsOn = true;
        bool treesOn = true;
        bool weak = false;
        // Resets the global LOD limit to a fixed 1000 each time this method runs.
        Shader.globalMaximumLOD = 1000;
        if(wbPlatform.platformDetail == WbPlatformDetail.IPhone4 || WbAdministration.instance.testShaderKeywords) {
            normalMapsOn = false;
            lightMapsOn = false;
            treesOn = false;
            weak = true;
        }

        if(wbPlatform.isPhone && Screen.width <= 800 && Screen.height <= 480) {
            weak = true;
            lightMapsOn = false;
            treesOn = false;
        }

        // `systemMemorySize` is in megabytes, so phones with less than about 1.2 GB are treated as
        // weak even when their screen is large.
        if(wbPlatform.isPhone && SystemInfo.systemMemorySize < 1200) {
            weak = true;
            lightMapsOn = false;
            treesOn = false;
        }

        // Each feature uses a pair of keywords. Exactly one of the pair is enabled and the other
        // disabled, so shaders can branch on either name without seeing both set.
        if(normalMapsOn) {
            Shader.EnableKeyword("IS_NORMAL");
            Shader.DisableKeyword("NO_NORMAL");
        }
        else {
            Shader.EnableKeyword("NO_NORMAL");
            Shader.DisableKeyword("IS_NORMAL");
        }

        if(lightMapsOn) {
            Shader.EnableKeyword("IS_LIGHTMAP");
            Shader.DisableKeyword("NO_LIGHTMAP");
        }
        else {
            Shader.EnableKeyword("NO_LIGHTMAP");
            Shader.DisableKeyword("IS_LIGHTMAP");
        }

        if(treesOn) {
            Shader.EnableKeyword("IS_TREES");
            Shader.DisableKeyword("NO_TREES");
        }
        else {
            Shader.EnableKeyword("NO_TREES");
            Shader.DisableKeyword("IS_TREES");
        }

        if(weak) {
            Shader.EnableKeyword("IS_WEAK");
            Shader.DisableKeyword("IS_STRONG");
        }
        else {
            Shader.EnableKeyword("IS_STRONG");
            Shader.DisableKeyword("IS_WEAK");
        }
    }
}
