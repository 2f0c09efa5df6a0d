using UnityEngine;

/// <summary>
/// The coin upgrade: while owned, collected coins add multiplier times their value. It is a
/// purchase kept in PlayerPrefs; the game has no store, so nothing here buys it.
/// </summary>
[CreateAssetMenu(fileName = "Upgrade3xCoins", menuName = "Game/Upgrade3xCoins")]
public class Upgrade3xCoins : ScriptableObject {
    public int multiplier = 3;

    private const string SAVE_PREFIX = "upgrade_";

    public bool IsInUse() {
        return PlayerPrefs.GetInt(SAVE_PREFIX + name, 0) == 1;
    }

    /// <summary>
    /// What a completed purchase would call. Nothing in the game calls it.
    /// </summary>
    public void SetInUse(bool inUse) {
        PlayerPrefs.SetInt(SAVE_PREFIX + name, inUse ? 1 : 0);
    }
}
