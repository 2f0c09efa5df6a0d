/*
 * Turns a part toward the nearest other living creature on each UpdateWithPause and fires through
 * a "Fire" animation whose events play particles, sound and LaunchBullet. Each shot clones a
 * hidden bullet template at a placeholder transform, launches it toward the target and records it,
 * so the cannon destroys its bullets when it is destroyed. Stop halts the animation and blocks
 * both aiming and later Fire calls.
 */
using System.Collections.Generic;
using UnityEngine;

public class BossCannon : Pauseable {

    [SerializeField]
    private Transform _rotatePart;
    [SerializeField]
    private Creature _creature;
    [SerializeField]
    private Animation _animation;
    [SerializeField]
    private ParticleSystem _particles;
    [SerializeField]
    private Bullet _bullet;
    [SerializeField]
    private Transform _fakeBullet;
    [SerializeField]
    private RandomSound _soundFire;
    [SerializeField]
    private List<Bullet> _bullets;

    private Vector3 _offset = new Vector3(0, 1.5f, 0);
    private float _power = 35f;
    private bool _stopped;
    private float _currAngle;

    protected override void Start()
    {
        base.Start();
        _bullet.gameObject.SetActive(false);
    }

    public void Fire()
    {
        if (_stopped)
            return;
        _animation.Play("Fire", PlayMode.StopAll);
    }

    public void Stop()
    {
        _stopped = true;
        _animation.Stop();
    }

    protected override void UpdateWithPause()
    {
        base.UpdateWithPause();
        Aim();
    }

    private void Aim()
    {
        if (_stopped)
            return;

        // The cannon's own creature is excluded; with no other living creature the part keeps its
        // current angle.
        Creature targetCreature = Creature.GetClosestCreature(transform.position, _creature.gameObject, true);
        if (targetCreature == null)
            return;
        float targetAngle = MathUtils.GetAngleToTargetInDegrees(transform.position, targetCreature.transform.position + _offset);
        // Turns at most 720 degrees per second by the shorter way round: at 0.02 s per frame that
        // is 14.4 degrees.
        _currAngle = Mathf.MoveTowardsAngle(_currAngle, targetAngle, 360 * Time.deltaTime * 2);
        _rotatePart.transform.rotation = Quaternion.Euler(new Vector3(0, 0, _currAngle));
    }

    // animation event
    public void FireParticles()
    {
        _particles.Play();
    }

    // animation event
    public void LaunchBullet()
    {
        Creature targetCreature = Creature.GetClosestCreature(transform.position, _creature.gameObject, true);
        if (targetCreature == null)
            return;
        // Aims 1.5 units above the target using current positions, not the angle the part has
        // turned to so far.
        float targetAngle = MathUtils.GetAngleToTargetInDegrees(transform.position, targetCreature.transform.position + _offset);
        // The template is inactive, so the clone also starts inactive until SetActive below.
        Bullet bullet = Instantiate(_bullet, null);
        bullet.transform.position = _fakeBullet.position;
        bullet.gameObject.SetActive(true);
        bullet.body.AddForce(MathUtils.GetForceFromAngle(targetAngle, _power), ForceMode2D.Impulse);
        _bullets.Add(bullet);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        foreach (var bullet in _bullets)
        {
            if (bullet != null)
            {
                if (bullet.gameObject != null)
                    Destroy(bullet.gameObject);
            }
        }
    }

    // animation event
    public void PlaySoundFire()
    {
        _soundFire.Play();
    }
}
