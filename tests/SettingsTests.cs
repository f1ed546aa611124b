using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules of WbSystemSettings: platforms and their folders, the language choice and the shader quality.
/// </summary>
public class SettingsTests {

    [Theory]
    [InlineData(RuntimePlatform.WindowsEditor)]
    [InlineData(RuntimePlatform.OSXEditor)]
    public void editorsSaveInDebugFolder(RuntimePlatform platform) {
        Host.reset(platform, Host.outputPath);
        Host.start();

        // The expected suffix uses "/", so the saved-game path must use forward slashes whatever
        // the host's separator is.
        Assert.EndsWith("Profiles/Debug/", WbSystemSettings.getSavegamePath());
    }

    [Fact]
    public void iPhoneReadsRawFolderAndSavesInPersistentData() {
        // The iPhone reads from "Raw" under dataPath, so the test builds that folder in the temp
        // directory and copies the output's language.xml into it, as Program does, before the
        // start loads the texts.
        string dataPath = Path.Combine(Path.GetTempPath(), "iPhoneData");
        Directory.CreateDirectory(Path.Combine(dataPath, "Raw", "Localisation"));
        File.Copy(Path.Combine(Host.outputPath, "StreamingAssets", "Localisation", "language.xml"), Path.Combine(dataPath, "Raw", "Localisation", "language.xml"), true);
        Host.reset(RuntimePlatform.IPhonePlayer, dataPath);
        Host.start();

        // These expected paths are joined with "/", not with Path.Combine.
        Assert.Equal(dataPath + "/Raw/", WbSystemSettings.getDataPath());
        Assert.True(WbSystemSettings.wbPlatform.isMobile);
        // Host.reset leaves the frame rate at -1, so 30 here shows that the start set it for a
        // mobile device.
        Assert.Equal(30, Application.targetFrameRate);
        Assert.StartsWith(Application.persistentDataPath + "/", WbSystemSettings.getSavegamePath());
        Assert.Equal(dataPath + "/Raw/Localisation/", WbSystemSettings.getLocalisationPath());
        Assert.Equal(WbSystemSettings.getSavegamePath() + "Screenshots/", WbSystemSettings.getScreenshotPath());
    }

    [Fact]
    public void largeAndroidScreenIsNoPhone() {
        Host.reset(RuntimePlatform.Android, Host.outputPath);
        // In AndroidUtil's scale, 3 is large; the reset value 2 (normal) is what
        // androidPhoneStartsWeakAndReadsTextsThroughWww expects to count as a phone.
        AndroidUtil.sizeName = 3;
        Host.start();

        Assert.True(WbSystemSettings.wbPlatform.isMobile);
        Assert.False(WbSystemSettings.wbPlatform.isPhone);
    }

    [Fact]
    public void unsupportedPlatformLeavesPathsEmpty() {
        Host.reset(RuntimePlatform.LinuxPlayer, Host.outputPath);
        // Only initSystemSettings runs, with instance set by hand as Awake would set it, so
        // loadTexts is never reached on this platform.
        WbAdministration.instance = new WbAdministration();
        WbSystemSettings.initSystemSettings();

        Assert.Equal(string.Empty, WbSystemSettings.getDataPath());
        Assert.Equal(string.Empty, WbSystemSettings.getSavegamePath());
    }

    /// <summary>
    /// Each row traces the order of choice: fakeChinese overrides saved "fr" to "cn", a saved
    /// language beats the system one, and with nothing saved Japanese gives "jp". With an English
    /// system the Android locale decides: "en" gives "us", "en-GB" gives "en" and "hi-IN" gives
    /// "hi".
    /// </summary>
    [Theory]
    [InlineData(true, "fr", SystemLanguage.German, "", "cn", true)]
    [InlineData(false, "fr", SystemLanguage.German, "", "fr", false)]
    [InlineData(false, "ru", SystemLanguage.German, "", "ru", true)]
    [InlineData(false, null, SystemLanguage.Japanese, "", "jp", true)]
    [InlineData(false, null, SystemLanguage.English, "hi-IN", "hi", false)]
    [InlineData(false, null, SystemLanguage.English, "bn", "bn", false)]
    [InlineData(false, null, SystemLanguage.English, "en", "us", false)]
    [InlineData(false, null, SystemLanguage.English, "en-GB", "en", false)]
    public void languageChoice(bool fakeChinese, string saved, SystemLanguage system, string locale, string language, bool special) {
        Host.reset(RuntimePlatform.WindowsPlayer, Host.outputPath);
        AndroidUtil.locale = locale;
        // The switch, the saved language and the system language are set after the start, and
        // reset has cleared PlayerPrefs, so a null saved value means that no key exists.
        WbAdministration administration = Host.start();
        administration.fakeChinese = fakeChinese;
        if(saved != null) {
            PlayerPrefs.SetString("cs2014_language", saved);
        }
        Application.systemLanguage = system;
        WbSystemSettings.setSystemLanguage();

        Assert.Equal(language, WbTextManager.currentLanguage);
        Assert.Equal(special, WbTextManager.specialLanguage);
    }

    [Fact]
    public void switchToGermanEndsSpecialLanguage() {
        Host.reset(RuntimePlatform.WindowsPlayer, Host.outputPath);
        // Korean at the start sets specialLanguage; switching to German must clear it again.
        Application.systemLanguage = SystemLanguage.Korean;
        Host.start();
        Assert.True(WbTextManager.specialLanguage);

        Application.systemLanguage = SystemLanguage.German;
        WbSystemSettings.setSystemLanguage();

        Assert.Equal("de", WbTextManager.currentLanguage);
        Assert.False(WbTextManager.specialLanguage);
    }

    [Fact]
    public void testShaderKeywordsMakeWeakUntilTurnedOff() {
        Host.reset(RuntimePlatform.WindowsPlayer, Host.outputPath);
        WbAdministration administration = Host.start();
        // With the switch on, all three features go off and IS_WEAK is enabled on a strong
        // desktop.
        administration.testShaderKeywords = true;
        WbSystemSettings.setShaderDefines();
        assertKeywords(false, false, false, true);

        administration.testShaderKeywords = false;
        // Lowering the LOD before the second call shows that setShaderDefines sets it back to
        // 1000.
        Shader.globalMaximumLOD = 200;
        WbSystemSettings.setShaderDefines();
        assertKeywords(true, true, true, false);
        Assert.Equal(1000, Shader.globalMaximumLOD);
    }

    [Fact]
    public void phoneWithLittleMemoryIsWeakWithNormalMaps() {
        Host.reset(RuntimePlatform.Android, Host.outputPath);
        // With only 1024 MB, the phone gets weak shaders without lightmaps or trees but keeps
        // normal maps.
        SystemInfo.systemMemorySize = 1024;
        Host.start();

        assertKeywords(true, false, false, true);
    }

    /// <summary>
    /// Each feature must have exactly one keyword of its pair enabled, and IS_WEAK and IS_STRONG
    /// must likewise exclude each other.
    /// </summary>
    private static void assertKeywords(bool normal, bool lightmap, bool trees, bool weak) {
        Assert.Equal(normal, Shader.IsKeywordEnabled("IS_NORMAL"));
        Assert.Equal(!normal, Shader.IsKeywordEnabled("NO_NORMAL"));
        Assert.Equal(lightmap, Shader.IsKeywordEnabled("IS_LIGHTMAP"));
        Assert.Equal(!lightmap, Shader.IsKeywordEnabled("NO_LIGHTMAP"));
        Assert.Equal(trees, Shader.IsKeywordEnabled("IS_TREES"));
        Assert.Equal(!trees, Shader.IsKeywordEnabled("NO_TREES"));
        Assert.Equal(weak, Shader.IsKeywordEnabled("IS_WEAK"));
        Assert.Equal(!weak, Shader.IsKeywordEnabled("IS_STRONG"));
    }
}
