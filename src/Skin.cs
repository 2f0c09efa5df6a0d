using UnityEngine;

/// <summary>
/// Base of the character skins. A skin is new until the player has been shown it; the flag is kept
/// in PlayerPrefs under the skin's name.
/// </summary>
public class Skin : ScriptableObject {
    private const string SAVE_PREFIX = "skin_new_";

    public bool IsNew {
        get { return PlayerPrefs.GetInt(SAVE_PREFIX + name, 1) == 1; }
        set { PlayerPrefs.SetInt(SAVE_PREFIX + name, value ? 1 : 0); }
    }
}
