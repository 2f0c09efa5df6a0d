using UnityEngine;

/// <summary>
/// A stat that also keeps, in PlayerPrefs, the total there was to get (e.g. the value of every coin
/// put in a level), so the amount can be read out of it.
/// </summary>
[CreateAssetMenu(fileName = "StatOutOf", menuName = "Game/StatOutOf")]
public class StatOutOf : Stat {
    public void AddOutOf(int amount) {
        PlayerPrefs.SetInt(SAVE_PREFIX + name + "_outof", GetOutOf() + amount);
    }

    private int GetOutOf() {
        return PlayerPrefs.GetInt(SAVE_PREFIX + name + "_outof", 0);
    }
}
