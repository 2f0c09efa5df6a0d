/*
 * Gathers every IDeath component below the creature, inactive ones included, and runs each of them
 * with the death position when the creature's OnDead fires.
 */
using UnityEngine;

public class DeathEffectInstantiator : MonoBehaviour
{
    [SerializeField]
    private Creature _creature;

    private IDeath[] _items;

    private void OnValidate()
    {
        if (_creature == null)
            _creature = GetComponent<Creature>();
    }

    private void Awake()
    {
        _items = GetComponentsInChildren<IDeath>(true);
    }

    private void Start()
    {
        // Subscribed in Start, after Awake has filled the list, and removed in OnDestroy.
        _creature.OnDead += OnDead;
    }

    private void OnDestroy()
    {
        _creature.OnDead -= OnDead;
    }

    private void OnDead(Creature creature, Vector2 pos)
    {
        foreach (var item in _items)
        {
            item.Apply(creature, pos);
        }
    }
}
