using System.Globalization;
using UnityEngine;

/// <summary>
/// Writes a score the way the player sees it: the whole points, thousands grouped ("12,345").
/// </summary>
[CreateAssetMenu(fileName = "ScoreFormatter", menuName = "Game/ScoreFormatter")]
public class ScoreFormatter : ScriptableObject {
    public string GetWellFormatted(float score) {
        // Floored, so a score counting up shows each whole number once it is reached.
        return Mathf.FloorToInt(score).ToString("#,0", CultureInfo.InvariantCulture);
    }
}
