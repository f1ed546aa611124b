using UnityEngine;

/// <summary>
/// The player's profile, as far as the texts need it.
/// </summary>
public class WbPlayerManager {

    public static string getPlayerName() {
        return PlayerPrefs.GetString("cs2014_playerName", string.Empty);
    }
}
