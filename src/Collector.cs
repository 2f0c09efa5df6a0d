using System;
using UnityEngine;

/// <summary>
/// Collects every Collectable whose trigger it touches and reports each one through ItemCollected.
/// </summary>
public class Collector : MonoBehaviour {
    public Action<Collectable> ItemCollected = (a) => { };

    private void OnTriggerEnter2D(Collider2D other) {
        // The Collectable may sit on the collider's object or on one of its parents.
        Collectable collectable = other.GetComponentInParent<Collectable>();
        if(collectable != null && collectable.canBeCollected) {
            collectable.Collect(gameObject);
        }
    }
}
