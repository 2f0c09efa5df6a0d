/*
 * Arms a bomb the first time it touches something on the mask layers, which starts the first state
 * of its animation. Explode and the three sound methods are public and are not called inside this
 * class. Explode shakes the camera and pushes every rigidbody on the mask within the radius away
 * from the bomb, with force that falls off with distance. It then plays the explosion effect and
 * unparents it, so the effect stays in place; OnDestroy removes the effect separately.
 */
using UnityEngine;

public class Bomb : MonoBehaviour 
{
    [SerializeField]
    private Animation _animation;

    [SerializeField]
    private LayerMask _mask;
    [SerializeField]
    private Rigidbody2D _thisRigidbody;
    [SerializeField]
    private float _radius = 10.0f;
    [SerializeField]
    private float _strenth = 1000.0f;
    [SerializeField]
    private ParticleSystem _explosionEffect;

    [SerializeField]
    private RandomSound _soundExplosion;

    [SerializeField]
    private AudioSource _soundFuse;

    /// <summary>
    /// Set by the first qualifying collision, so later contacts don't restart the animation.
    /// </summary>
    private bool _wasArmed;

    /// <summary>
    /// Runs in the editor and fills empty references from components on the same GameObject.
    /// </summary>
    private void OnValidate()
    {
        if(_animation == null)
        {
            _animation = GetComponent<Animation>();
        }

        if (_thisRigidbody == null)
        {
            _thisRigidbody = GetComponent<Rigidbody2D>();
        }
    }

    private void OnDestroy()
    {
        // Explode unparents the effect, so destroying the bomb no longer takes the effect with it;
        // it has to be destroyed here.
        if(_explosionEffect != null)
        {
            Destroy(_explosionEffect.gameObject);
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (_wasArmed) return;

        if (_mask.IsInLayerMask(collision.gameObject.layer) == false) return;

        _wasArmed = true;
        // Plays the first state by name and stops any other playing animation.
        _animation.Play(_animation.GetStateAtIndex(0).name, PlayMode.StopAll);
    }
   
    public void Explode()
    {
        Camera2D.script.GetPlugin<Camera2DShake>().Shake();

        // The same mask that decides arming also picks which colliders get pushed.
        var hits = Physics2D.OverlapCircleAll(_thisRigidbody.position, _radius, _mask);
        foreach (var item in hits)
        {
            // Skips the bomb's own colliders and colliders that have no rigidbody to push.
            if (item.attachedRigidbody == _thisRigidbody || item.attachedRigidbody == null) continue;

            // The angle runs from the bomb to the target, so the force points away from the blast.
            float angle = MathUtils.GetAngleToTargetInDegrees(_thisRigidbody.position, item.attachedRigidbody.position);
            float dist = Vector2.Distance(_thisRigidbody.position, item.attachedRigidbody.position);

            // Force falls off linearly with distance. Example: radius 10, distance 4 gives 1000 ×
            // 0.6 = 600. Bodies whose centre lies beyond the radius get none.
            item.attachedRigidbody.AddForce(MathUtils.GetForceFromAngle(angle, _strenth * Mathf.Clamp01(1.0f - (1.0f / _radius) * dist)));
        }

        _explosionEffect.Play();
        // Unparented after Play so the particles stay where the blast happened if the bomb moves.
        _explosionEffect.transform.SetParent(null);
    }

    public void PlaySoundExplosion()
    {
        _soundExplosion.Play();
    }

    public void PlaySoundFuse()
    {
        _soundFuse.Play();
    }

    public void StopSoundFuse()
    {
        _soundFuse.Stop();
    }
 }
