/*
 * Pays its value into a currency when collected, multiplied while an upgrade is in use, and adds
 * the plain value to each listed stat. At start it also adds the value to the possible total of
 * stats that track one.
 */
using UnityEngine;

public class Coin : Collectable
{
    [SerializeField]
    private Currency _currency;

    [Header("Stats")]
    [SerializeField]
    private Stat[] _stats;

    [SerializeField]
    private Upgrade3xCoins _upgrade3xCoins;

    [SerializeField]
    private ParticleSystem _coinCollectEffect;

    [SerializeField]
    private int _value = 1;

    void Start ()
    {
		foreach (var stat in _stats)
        {
            if (stat is StatOutOf)
                (stat as StatOutOf).AddOutOf(_value);
        }
	}

    public override void Collect(GameObject other)
    {
        _coinCollectEffect.Play();
        _coinCollectEffect.transform.SetParent(null);
        base.Collect(other);
        _currency.Add(GetValueWithMultiplier());
        foreach (var stat in _stats)
        {
            stat.Add(_value);
        }
    }

    private int GetValueWithMultiplier()
    {
        // With value 1 and multiplier 3, the currency gains 3 while the stats still gain 1.
        return _upgrade3xCoins.IsInUse() ? _value * _upgrade3xCoins.multiplier : _value;
    }
}
