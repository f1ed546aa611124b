/// <summary>
/// A label that shows one localised text; updateText reads it again, as after a language switch.
/// </summary>
public class WbUILabel {

    public string textId = string.Empty;
    public string text = string.Empty;

    public void updateText() {
        text = WbTextManager.getText(textId);
    }
}
