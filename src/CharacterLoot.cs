/*
 * Keeps loot on a character until that character first receives a push force. It then drops the
 * loot as a free dynamic body, waits 0.1 seconds by the inherited deltaTime and collects it.
 * Collection stays disabled while the loot is attached.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CharacterLoot : Pauseable
{
    [SerializeField]
    private Rigidbody2D _rigidbody;
    private PushForceReceiver _pushReceiver;
    private const float _pickupTime = 0.1f;

    private void OnValidate()
    {
        if (_rigidbody == null)
            _rigidbody = GetComponentInParent<Rigidbody2D>();
    }

    protected override void Start ()
    {
        base.Start();
        _pushReceiver = GetComponentInParent<PushForceReceiver>();
        _pushReceiver.ForceReceived += OnForceReceived;
        GetComponentInChildren<Collectable>().canBeCollected = false;
	}

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (_pushReceiver != null)
            _pushReceiver.ForceReceived -= OnForceReceived;
    }

    private void OnForceReceived(float angle, Vector2 velocity, float force, float forceRatio)
    {
        // Unsubscribing at once means only the first push drops the loot; clearing the field keeps
        // OnDestroy from unsubscribing again.
        _pushReceiver.ForceReceived -= OnForceReceived;
        _pushReceiver = null;
        transform.SetParent(null);
        _rigidbody.bodyType = RigidbodyType2D.Dynamic;
        // Sideways force scales with the push velocity while the upward part is fixed: a
        // velocity.x of 2 gives (60, 500).
        _rigidbody.AddForce(new Vector2(velocity.x * 30f, 500f));
        StartCoroutine(Collect());
    }

    private IEnumerator Collect()
    {
        float timePassed = 0f;
        while (timePassed < _pickupTime)
        {
            timePassed += deltaTime;
            yield return null;
        }
        var target = GetComponentInChildren<Collectable>();
        target.canBeCollected = true;
        target.Collect(null);
    }
}
