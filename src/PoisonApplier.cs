using UnityEngine;

/// <summary>
/// Applies poison to creatures
/// </summary>
public class PoisonApplier : CreatureEffectApplier
{
	/// <summary>
	/// Poisons any object it hits that carries a PoisonReceiver. Other objects are ignored.
	/// </summary>
	void OnCollisionEnter2D(Collision2D collision)
	{
		PoisonReceiver receiver = collision.gameObject.GetComponent<PoisonReceiver>();
		if(receiver != null)
		{
			receiver.Apply();
		}
	}
}
