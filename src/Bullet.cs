/*
 * Carries a bullet's 2D body and reports its own destruction to any listener.
 */
using System;
using UnityEngine;

public class Bullet : MonoBehaviour
{
    public Action<Bullet> WasDestroyed = delegate { };

    public Rigidbody2D body;

    private void OnDestroy()
    {
        WasDestroyed(this);
    }
}
