/*
 * Spawns the skin's animated UI character as a child, keeping its local transform values rather
 * than its world ones.
 */
using UnityEngine;

public class CharacterSelectorGfx : MonoBehaviour
{
    [SerializeField]
    private OddmanSkin _skin;

    void Awake()
    {
        GameObject character = Instantiate(_skin.characterAnimatedForUI);

        character.transform.SetParent(transform, false);
    }
}
