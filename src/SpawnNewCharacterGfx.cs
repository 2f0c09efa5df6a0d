/*
 * At Awake, shows the newly obtained skin's UI character as a child scaled by _scale. If there is
 * no new OddmanSkin, it falls back to the active skin and logs a warning.
 */
using UnityEngine;

public class SpawnNewCharacterGfx : MonoBehaviour
{
    [SerializeField]
    private SkinCollection _collection;
    
    [SerializeField]
    private Vector3 _scale;

    void Awake()
    {
        var newPart = _collection.GetNewPart();

        OddmanSkin skin = newPart as OddmanSkin;

        // Covers both having no new part and a new part of another type, since the as-cast gives
        // null in each case.
        if (skin == null)
        {
            skin = _collection.ActiveSkin as OddmanSkin;
            Debug.LogWarning("There was no new part picked the active one for test purpose");
        }
        
        GameObject character = Instantiate(skin.characterAnimatedForUI);
        
        character.transform.SetParent(transform, false);
        character.transform.localScale = _scale;
    }
}
