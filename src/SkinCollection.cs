using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The character skins. The active one is kept in PlayerPrefs by its name (the first skin until
/// one is chosen); skins open up as the XP belts are reached.
/// </summary>
[CreateAssetMenu(fileName = "SkinCollection", menuName = "Skins/Collection")]
public class SkinCollection : ScriptableObject {
    [SerializeField]
    private List<Skin> _skins = new List<Skin>();

    [SerializeField]
    private XPSystem _xpSystem;

    private const string SAVE_PREFIX = "skins_active_";

    public Skin ActiveSkin {
        get {
            string active = PlayerPrefs.GetString(SAVE_PREFIX + name, string.Empty);
            foreach(Skin skin in _skins) {
                if(skin.name == active) {
                    return skin;
                }
            }
            // Unknown or unset names fall back to the first skin.
            return _skins[0];
        }
        set {
            PlayerPrefs.SetString(SAVE_PREFIX + name, value.name);
        }
    }

    /// <summary>
    /// The first skin that XP has unlocked and the player has not been shown yet, or null. A skin
    /// is unlocked by XP once the current belt index reaches its neededXPLevel; skins needing level 0
    /// are there from the start, so they never count as new parts.
    /// </summary>
    public Skin GetNewPart() {
        int level = _xpSystem.GetCurrentItemIndex();
        foreach(Skin skin in _skins) {
            OddmanSkin oddmanSkin = skin as OddmanSkin;
            if(oddmanSkin == null || oddmanSkin.neededXPLevel <= 0) {
                continue;
            }
            if(oddmanSkin.neededXPLevel <= level && skin.IsNew) {
                return skin;
            }
        }
        return null;
    }
}
