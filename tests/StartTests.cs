/*
 * Runs the whole start through Host on two fresh devices, a desktop player and an Android phone,
 * and checks what it leaves behind. That covers the data and saved-game folders, a text in the
 * system's language, the global shader keywords, the frame rate and the sleep timeout.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The start as the engine calls it, on a desktop player and on an Android phone.
/// </summary>
public class StartTests {

    [Fact]
    public void desktopPlayerStartsWithStrongShadersAndGermanTexts() {
        Host.reset(RuntimePlatform.WindowsPlayer, Host.outputPath);
        Application.systemLanguage = SystemLanguage.German;
        Host.start();

        char separator = Path.DirectorySeparatorChar;
        // The desktop data path is expected with the host's own separator, while the Android path
        // below ends in "/".
        Assert.Equal(Host.outputPath + separator + "StreamingAssets" + separator, WbSystemSettings.getDataPath());
        Assert.EndsWith("Saved Games/" + WbSystemSettings.GAME_FOLDERNAME + "/Profiles/", WbSystemSettings.getSavegamePath());
        // The German text comes from the build output's StreamingAssets language.xml.
        Assert.Equal("Spiel starten", WbTextManager.getText("menu_start"));
        foreach(string keyword in new[] { "IS_NORMAL", "IS_LIGHTMAP", "IS_TREES", "IS_STRONG" }) {
            Assert.True(Shader.IsKeywordEnabled(keyword), keyword);
        }
        foreach(string keyword in new[] { "NO_NORMAL", "NO_LIGHTMAP", "NO_TREES", "IS_WEAK" }) {
            Assert.False(Shader.IsKeywordEnabled(keyword), keyword);
        }
        // The reset value survives, so a desktop start leaves the frame rate alone.
        Assert.Equal(-1, Application.targetFrameRate);
    }

    [Fact]
    public void androidPhoneStartsWeakAndReadsTextsThroughWww() {
        Host.reset(RuntimePlatform.Android, Host.outputPath);
        Application.systemLanguage = SystemLanguage.French;
        // An 800 by 480 screen with the normal size class and 2048 MB makes a phone that runs weak
        // shaders at 30 frames.
        Screen.width = 800;
        Screen.height = 480;
        SystemInfo.systemMemorySize = 2048;
        Host.start();

        Assert.True(WbSystemSettings.wbPlatform.isMobile);
        Assert.True(WbSystemSettings.wbPlatform.isPhone);
        Assert.Equal(30, Application.targetFrameRate);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.Equal(Application.streamingAssetsPath + "/", WbSystemSettings.getDataPath());
        // The French text comes from the same file that the desktop test reads in German.
        Assert.Equal("Commencer la partie", WbTextManager.getText("menu_start"));
        foreach(string keyword in new[] { "IS_WEAK", "NO_LIGHTMAP", "NO_TREES", "IS_NORMAL" }) {
            Assert.True(Shader.IsKeywordEnabled(keyword), keyword);
        }
    }
}
