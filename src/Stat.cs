using System.Globalization;
using UnityEngine;

/// <summary>
/// A counted statistic (moves made, coins collected...), kept in PlayerPrefs under this asset's
/// name, with the label, icon and colour its notification shows.
/// </summary>
[CreateAssetMenu(fileName = "Stat", menuName = "Game/Stat")]
public class Stat : ScriptableObject {
    public string text;
    public Sprite icon;
    public Color color = Color.white;

    protected const string SAVE_PREFIX = "stat_";

    public void Add(float amount) {
        PlayerPrefs.SetFloat(SAVE_PREFIX + name, GetAmount() + amount);
    }

    private float GetAmount() {
        return PlayerPrefs.GetFloat(SAVE_PREFIX + name, 0f);
    }

    /// <summary>
    /// The amount times multiplier as a whole number with thousands grouped, e.g. "1,250".
    /// </summary>
    public string GetAmountWellFormatted(float multiplier) {
        int amount = Mathf.RoundToInt(GetAmount() * multiplier);
        return amount.ToString("#,0", CultureInfo.InvariantCulture);
    }
}
