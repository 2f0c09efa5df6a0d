/*
 * Listens to the collector. When a power-up collectable is picked up, it replaces any running
 * power-up with a new copy of that item's effect prefab, attached at this object's origin and
 * given the player.
 */
using UnityEngine;

public class PowerupInstantiator : MonoBehaviour
{
    [SerializeField]
    private Collector _collector;
    [SerializeField]
    private Player _player;

    private PowerupEffect _currentPowerup;

    private void OnValidate()
    {
        if (_collector == null)
            _collector = GetComponent<Collector>();
        if (_player == null)
            _player = GetComponent<Player>();
    }

    private void Start()
    {
        _collector.ItemCollected += OnItemCollected;
    }

    private void OnDestroy()
    {
        _collector.ItemCollected -= OnItemCollected;
    }

    private void OnItemCollected(Collectable collectable)
    {
        if ((collectable is PowerupCollectable) == false)
            return;

        var poweruopCollectable = collectable as PowerupCollectable;
        // A power-up that has already destroyed itself compares equal to null here, so it is not
        // destroyed twice.
        if (_currentPowerup != null)
        {
            // A new power-up replaces the old one; its OnDestroy reverts its changes now, before the
            // new one's Start makes its own.
            DestroyImmediate(_currentPowerup.gameObject);
            _currentPowerup = null;
        }

        _currentPowerup = Instantiate(poweruopCollectable.effect);
        // Set right after Instantiate and before the effect's Start runs, so subclass Start
        // methods can read player.
        _currentPowerup.player = _player;
        _currentPowerup.transform.SetParent(transform);
        _currentPowerup.transform.localPosition = Vector2.zero;
    }
}
