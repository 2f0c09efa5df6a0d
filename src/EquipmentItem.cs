using UnityEngine;

/// <summary>
/// A piece of equipment: the prefab worn and the name of the slot (a child path on the character)
/// it goes in.
/// </summary>
[CreateAssetMenu(fileName = "EquipmentItem", menuName = "Equipment/Item")]
public class EquipmentItem : ScriptableObject {
    public string slot;
    public GameObject prefab;
}
