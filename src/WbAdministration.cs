using UnityEngine;

/// <summary>
/// The behaviour that the engine starts first: it sets up the system settings, then loads the texts.
/// </summary>
public class WbAdministration : MonoBehaviour {

    public static WbAdministration instance;
    public bool fakeChinese = false;            // inspector switch: play in Chinese whatever is chosen
    public bool testShaderKeywords = false;     // inspector switch: use the weak shader keywords

    public void Awake() {
        instance = this;
        WbSystemSettings.initSystemSettings();
        WbTextManager.loadTexts();
    }
}
