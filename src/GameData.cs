/*
 * Asset with a server id whose session number is stored in PlayerPrefs, keyed by the static prefix
 * plus that id.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "GameData", menuName = "Game/GameData")]
public class GameData : ScriptableObject
{
    [ServerId] public string id;
    public int SessionId
    {
        get { return PlayerPrefs.GetInt(SAVE_PREFIX + id + "_session", 0); }
        // Stores value plus one, so writing back what was read advances the count: reading 0 and
        // assigning it saves 1.
        set { PlayerPrefs.SetInt(SAVE_PREFIX + id + "_session", value + 1); }
    }

    public static string SAVE_PREFIX = "session_";
}
