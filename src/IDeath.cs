using UnityEngine;

/// <summary>
/// Something that happens when a creature dies, at the position it died.
/// </summary>
public interface IDeath
{
    void Apply(Creature creature, Vector2 pos);
}
