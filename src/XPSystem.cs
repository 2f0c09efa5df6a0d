using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's XP, kept in PlayerPrefs under this asset's name, and the belts it earns. The
/// current belt is the last one whose neededXP has been reached.
/// </summary>
[CreateAssetMenu(fileName = "XPSystem", menuName = "Game/XPSystem")]
public class XPSystem : ScriptableObject {
    [Serializable]
    public class XPItem {
        public Sprite image;
        public Color color;
        public int neededXP;
    }

    [SerializeField]
    private List<XPItem> _items = new List<XPItem>();

    private const string SAVE_PREFIX = "xp_";

    public int XP {
        get { return PlayerPrefs.GetInt(SAVE_PREFIX + name, 0); }
        set { PlayerPrefs.SetInt(SAVE_PREFIX + name, value); }
    }

    /// <summary>
    /// The belts from the lowest to the highest neededXP.
    /// </summary>
    public List<XPItem> GetAllItems() {
        _items.Sort((a, b) => a.neededXP.CompareTo(b.neededXP));
        return _items;
    }

    /// <summary>
    /// 0 while even the first belt is out of reach.
    /// </summary>
    public int GetCurrentItemIndex() {
        List<XPItem> items = GetAllItems();
        int xp = XP;
        int index = 0;
        for(int i = 0; i < items.Count; i++) {
            if(items[i].neededXP <= xp) {
                index = i;
            }
        }
        return index;
    }

    /// <summary>
    /// How far the XP has come from the current belt to the next one, 0 to 1; 1 at the last belt.
    /// </summary>
    public float GetCurrentProgress() {
        List<XPItem> items = GetAllItems();
        int index = GetCurrentItemIndex();
        if(index >= items.Count - 1) {
            return 1f;
        }
        float from = items[index].neededXP;
        float to = items[index + 1].neededXP;
        return Mathf.Clamp01((XP - from) / (to - from));
    }
}
