/*
 * Checks WbTextManager's loading, lookup and label refresh. Each test starts a Windows player
 * whose dataPath is the output's "Data" folder, so the texts come from the tests' own language.xml
 * there. The language and the player name are saved after Host.reset, which clears PlayerPrefs,
 * and before the start, which reads them.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules of WbTextManager on the tests' own language.xml: loading, lookup and label refresh.
/// </summary>
public class TextTests {

    private static void startIn(string language) {
        Host.reset(RuntimePlatform.WindowsPlayer, Path.Combine(Host.outputPath, "Data"));
        PlayerPrefs.SetString("cs2014_language", language);
        PlayerPrefs.SetString("cs2014_playerName", "Anna");
        Host.start();
    }

    /// <summary>
    /// Changing the saved language alone does nothing until setSystemLanguage chooses again.
    /// </summary>
    private static void switchTo(string language) {
        PlayerPrefs.SetString("cs2014_language", language);
        WbSystemSettings.setSystemLanguage();
    }

    /// <summary>
    /// The German greeting takes in the saved name "Anna". An id that the language lacks gives
    /// "Missing de: twoLines", and an unknown id gives "Error de: unknown".
    /// </summary>
    [Theory]
    [InlineData("de", "greeting", "Hallo Anna")]
    [InlineData("en", "twoLines", "First\nSecond")]
    [InlineData("ru", "colored", "Krasnyj[-]")]
    [InlineData("en", "colored", "[ff0000]Red[-]")]
    [InlineData("de", "twoLines", "Missing de: twoLines")]
    [InlineData("de", "unknown", "Error de: unknown")]
    public void getTextInLanguage(string language, string textId, string expected) {
        startIn(language);

        Assert.Equal(expected, WbTextManager.getText(textId));
    }

    [Fact]
    public void getTextOfEmptyOrUnknownId() {
        startIn("en");

        // With true as the second argument, an unknown id comes back as itself; an empty or null
        // id gives an empty string.
        Assert.Equal("unknown", WbTextManager.getText("unknown", true));
        Assert.Equal(string.Empty, WbTextManager.getText(string.Empty));
        Assert.Equal(string.Empty, WbTextManager.getText(null));
        Assert.True(WbTextManager.containsText("quit"));
        Assert.False(WbTextManager.containsText("unknown"));
    }

    [Fact]
    public void loadTextsKeepsFirstOfDuplicatesAndSkipsEntryWithoutKey() {
        startIn("en");

        Assert.Equal("Quit", WbTextManager.getText("quit"));
        // The count of 4 is tied to the tests' language.xml, so editing that file changes it.
        Assert.Equal(4, WbTextManager.textEntrys.Count);
    }

    [Fact]
    public void registeredLabelsFollowLanguageSwitch() {
        startIn("en");
        WbUILabel first = new WbUILabel { textId = "quit" };
        WbUILabel second = new WbUILabel { textId = "greeting" };
        WbUILabel removed = new WbUILabel { textId = "quit" };
        WbTextManager.addLabel(first);
        WbTextManager.addLabel(second);
        WbTextManager.addLabel(removed);
        WbTextManager.updateLabels();
        // The removed label keeps "Quit" from the update before it was removed.
        WbTextManager.removeLabel(removed);

        switchTo("de");
        WbTextManager.updateLabels();
        Assert.Equal("Beenden", first.text);
        Assert.Equal("Hallo Anna", second.text);
        Assert.Equal("Quit", removed.text);

        // After loadTexts, the first label no longer follows a switch, so labels must be added
        // again after a reload.
        WbTextManager.loadTexts();
        switchTo("en");
        WbTextManager.updateLabels();
        Assert.Equal("Beenden", first.text);
    }
}
