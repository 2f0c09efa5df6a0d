/*
 * Keeps the boss intro hidden until the island rules raise BossReached, then activates it and
 * plays its "Show" clip. Resume shakes the 2D camera and starts the rumble sound.
 */
using DG.Tweening;
using UnityEngine;

public class BossBreaker : Breaker
{

    [SerializeField]
    private RulesIsland _rules;

    [SerializeField]
    private Animation _animation;

    [SerializeField]
    private AudioSource _soundRumble;

    protected override void Start()
    {
        base.Start();

        gameObject.SetActive(false);

        // Subscribed after hiding. OnDestroy removes the handler so the rules object stops calling
        // into a destroyed breaker.
        _rules.BossReached += OnBossReached;
     }
    
    void OnDestroy()
    {
        _rules.BossReached -= OnBossReached;
    }

    void OnBossReached()
    {
        gameObject.SetActive(true);

        _animation.Play("Show", PlayMode.StopAll);
    }

    public void Pause()
    {

    }
    
    public void Resume()
    {
        Camera2D.script.GetPlugin<Camera2DShake>().Shake();
        _soundRumble.Play();
    }
}
