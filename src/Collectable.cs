using UnityEngine;

/// <summary>
/// Something a Collector picks up. Collecting tells the collector and removes the object.
/// </summary>
public class Collectable : MonoBehaviour {
    /// <summary>
    /// While false, Collect does nothing (loot riding on a living creature).
    /// </summary>
    public bool canBeCollected = true;

    /// <summary>
    /// other is the collecting GameObject, or null when the loot collects itself. Runs once: the
    /// object can't be collected again and is destroyed at the end of the frame.
    /// </summary>
    public virtual void Collect(GameObject other) {
        if(!canBeCollected) {
            return;
        }
        canBeCollected = false;

        if(other != null) {
            Collector collector = other.GetComponent<Collector>();
            if(collector != null) {
                collector.ItemCollected(this);
            }
        }

        Destroy(gameObject);
    }
}
