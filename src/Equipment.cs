using UnityEngine;

/// <summary>
/// Dresses a character: each item goes into the child slot it names, replacing what is there.
/// </summary>
public class Equipment : MonoBehaviour {
    public void Equip(EquipmentItem item) {
        Transform slot = transform.Find(item.slot);
        if(slot == null) {
            Debug.LogWarning("No equipment slot " + item.slot + " on " + name);
            return;
        }

        // The slot holds one item at a time.
        for(int i = 0; i < slot.childCount; i++) {
            Destroy(slot.GetChild(i).gameObject);
        }

        GameObject worn = Instantiate(item.prefab);
        worn.transform.SetParent(slot, false);
        worn.transform.localPosition = Vector3.zero;
    }
}
