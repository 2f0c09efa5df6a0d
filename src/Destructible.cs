/*
 * Breaks a block when a body with a rigidbody hits it, by playing its default animation. Hide and
 * PlayExplosion are public and are not called in this class. Start tints the particles to match
 * the block sprite.
 */
using UnityEngine;

public class Destructible : MonoBehaviour
{
    [SerializeField]
    private Animation _animation;

    [SerializeField]
    private RandomSound _soundExplosion;

    [SerializeField]
    private Collider2D _collider;

    [SerializeField]
    private ParticleSystem _particles;

    [SerializeField]
    private SpriteRenderer _block;

    private bool _wasDestroyed = false;

    private void Start()
    {
        ParticleSystem.MainModule mm = _particles.main;
        mm.startColor = _block.color;
    }

    private void OnCollisionEnter2D(Collision2D coll)
    {
        if (_wasDestroyed) return;

        // Contacts without a rigidbody are ignored and do not latch _wasDestroyed.
        if(coll.rigidbody == null)
        {
            return;
        }

        _wasDestroyed = true;
        _animation.Play(PlayMode.StopAll);
    }

    public void Hide()
    {
        // Becoming a trigger lets other colliders pass through the block.
        _collider.isTrigger = true;

        var abyssItems = this.GetComponentsInChildren<AbyssItem>();

        foreach (var item in abyssItems)
        {
            // Turns on simulation of the child AbyssItem bodies so they start to move under
            // physics.
            item.GetComponent<Rigidbody2D>().simulated = true;
        }
    }

    public void PlayExplosion()
    {
        _soundExplosion.Play();
        _particles.Play();
    }
}
