/*
 * Holds the selectable control types and persists the active choice in PlayerPrefs. The key is
 * built from this collection's id, so separate collections keep separate choices. Lookups match on
 * ControlType.id.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "ControlsCollection", menuName = "Controls/Collection")]
public class ControlsCollection : ScriptableObject {
    [SerializeField]
    private List<ControlType> _types;
    public string id = "unqiue_id";

    public int GetIndexOfControlType(ControlType target) {
        // Returns -1 when the type is not in the list.
        return _types.IndexOf(target);
    }

    public void SetActiveControlType(ControlType controlType) {
        PlayerPrefs.SetString("controls_"+id,controlType.id);
    }

    public ControlType GetActiveControlType() {
        var active = PlayerPrefs.GetString("controls_"+id,string.Empty);
        var controlType = GetControlTypeById(active);
        // When the stored id is missing or matches no type, the first list entry is used, which
        // requires the list to be non-empty.
        if(controlType==null) {
            controlType = _types[0];
        }
        return controlType;
    }

    public ControlType GetControlTypeById(string controlId) {
        // If two types share an id, the first one in the list wins.
        foreach(var potential in _types) {
            if(potential.id==controlId) {
                return potential;
            }
        }
        return null;
    }

    public ControlType GetControlTypeByIndex(int index) {
        // Throws for an index outside the list.
        return _types[index];
    }

    public int GetIndexOfActiceControls() {
        return GetIndexOfControlType(GetActiveControlType());
    }
}
