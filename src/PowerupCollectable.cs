/*
 * Collectable carrying the power-up effect prefab that is spawned on pickup.
 */
using UnityEngine;

public class PowerupCollectable : Collectable
{
    public PowerupEffect effect;
}
