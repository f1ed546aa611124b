/// <summary>
/// The platform the game runs on; Unknown sits last, and a new WbPlatform starts with it.
/// </summary>
public enum WbPlatformMain
{
    EditorWin,
    EditorMac,
    PlayerWin,
    PlayerMac,
    IOS,
    Android,
    Unknown
}
