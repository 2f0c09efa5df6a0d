using UnityEngine;

/// <summary>
/// The player's money (coins), kept in PlayerPrefs under this asset's name.
/// </summary>
[CreateAssetMenu(fileName = "Currency", menuName = "Game/Currency")]
public class Currency : ScriptableObject {
    private const string SAVE_PREFIX = "currency_";

    public void Add(int amount) {
        PlayerPrefs.SetInt(SAVE_PREFIX + name, GetAmount() + amount);
    }

    public int GetAmount() {
        return PlayerPrefs.GetInt(SAVE_PREFIX + name, 0);
    }
}
