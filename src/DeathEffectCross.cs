/*
 * Spawns a death effect prefab where a creature died, turned as the creature was.
 */
using UnityEngine;

public class DeathEffectCross : MonoBehaviour, IDeath
{
    [SerializeField]
    private DeathEffect _effect;

    public void Apply(Creature creature, Vector2 pos)
    {
        Instantiate(_effect, pos, creature.transform.rotation);
    }
}
