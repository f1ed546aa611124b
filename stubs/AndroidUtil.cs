// Plain stand-in for the helper that asks the Android device: there is no device here, so the host sets what it
// would answer.

/// <summary>
/// Asks the Android device for its locale and its screen size class.
/// </summary>
public class AndroidUtil
{
    public static string locale = string.Empty;
    public static int sizeName = 2;            // 1 small, 2 normal, 3 large, 4 extra large

    public string GetSystemLanguage() {
        return locale;
    }

    public int getSizeName() {
        return sizeName;
    }
}
