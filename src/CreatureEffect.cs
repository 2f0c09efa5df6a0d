/*
 * Timed creature effect: Apply starts it or, if it is already running, only refills its timer.
 * Pauseable's deltaTime then counts it down to Done. EffectApplied and EffectDone each run once
 * per activation.
 */
using UnityEngine;

public class CreatureEffect : Pauseable
{
    [Header("Settings")]

    [SerializeField]
    private float _activeTime = 5f;

    private float _timeLeft = 5f;

    private bool _isActive;

    protected virtual void OnValidate()
    {
    }

    protected override void Start()
    {
        base.Start();
    }

    public void Apply()
    {
        // With an active time of 5 and 2 seconds left, a repeat Apply resets the timer to 5
        // without calling EffectApplied again.
        _timeLeft = _activeTime;
        if (_isActive)
            return;
        _isActive = true;
        EffectApplied();
    }

    protected virtual void EffectApplied()
    {
    }

    protected override void UpdateWithPause()
    {
        base.UpdateWithPause();
        if (_isActive == false)
            return;

        _timeLeft -= deltaTime;
        if (_timeLeft <= 0)
            Done();
    }

    public virtual void Done()
    {
        if (_isActive == false)
            return;
        _isActive = false;
        EffectDone();
    }

    protected virtual void EffectDone()
    {
    }
}
