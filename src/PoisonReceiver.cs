using UnityEngine;

/// <summary>
/// Poison receiver passes the poison effect on to its child IPoison items.
/// </summary>
public class PoisonReceiver : CreatureEffect 
{
	[SerializeField]
	private IPoison[] _items;

	protected override void OnValidate()
	{
		base.OnValidate();
	}

	protected override void Start()
	{
		base.Start();

		// Gathered in Start, so IPoison children added later are not reached.
		_items = GetComponentsInChildren<IPoison>();
	}
	
	/// <summary>
	/// The base class decides when the effect starts and ends. This only passes the start and end
	/// on to every item.
	/// </summary>
	protected override void EffectApplied()
	{
		base.EffectApplied();
        foreach (var item in _items)
        {
            item.ApplyPoison();
        }
    }

	protected override void EffectDone()
	{
		base.EffectDone();
        foreach (var item in _items)
        {
			item.RemovePoison();
		}
	}
}

public interface IPoison
{
	void ApplyPoison();
	void RemovePoison();
}
