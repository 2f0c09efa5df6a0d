/*
 * At Awake, builds the active skin's animated UI character and equips each listed equipment item
 * on it. As a placeholder, the character replaces this object by taking its parent, local scale,
 * local position and name, and this object is then destroyed. Otherwise the character becomes a
 * child scaled by _scale.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpawnActiveCharacterGfx : MonoBehaviour
{
    [SerializeField]
    private SkinCollection _collection;

    [SerializeField]
    private Vector3 _scale;

    [SerializeField]
    private List<EquipmentItem> _equipmentItems;

    public bool isPlaceholder;

    void Awake()
    {
        SpawnCharacter();
    }

    void SpawnCharacter()
    {
        // The as-cast gives null if the active skin is not an OddmanSkin.
        OddmanSkin skin = _collection.ActiveSkin as OddmanSkin;
        
        GameObject character = Instantiate(skin.characterAnimatedForUI);
        Equipment equipment = character.GetComponent<Equipment>();

        foreach (var item in _equipmentItems)
        {
            equipment.Equip(item);
        }

        if (isPlaceholder)
        {
            // Parenting with worldPositionStays false and then copying the local values puts the
            // character where the placeholder was.
            character.transform.SetParent(transform.parent, false);
            character.transform.localScale = transform.localScale;
            character.transform.localPosition = transform.localPosition; 
            character.name = transform.name;
            Destroy(gameObject);
        }
        else
        {
            character.transform.SetParent(transform, false);
            character.transform.localScale = _scale;        
        }
    }
}
