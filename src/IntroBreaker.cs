/*
 * Plays the intro animation only until one instance reports it done. Later instances skip straight
 * to AnimationDone and hide themselves. PlayGong and PlaySwoosh1 play the matching sounds.
 */
using UnityEngine;

public class IntroBreaker : Breaker {

    [SerializeField]
    private AudioSource _gong;

    [SerializeField]
    private AudioSource _swoosh1;

    /// <summary>
    /// Static, so the flag is shared by every instance and survives scene loads.
    /// </summary>
    static bool _wasPlayed = false;

    protected override void Start()
    {
        base.Start();
        
        if (!_wasPlayed)
            GetComponent<Animation>().Play();
        else
        {
            // Raises Done right away, so listeners proceed even though the animation is skipped.
            AnimationDone();
            gameObject.SetActive(false);
        }
    }

    protected override void AnimationDone()
    {
        base.AnimationDone();

        _wasPlayed = true;
    }

    public void PlayGong()
    {
        _gong.Play();
    }

    public void PlaySwoosh1()
    {
        _swoosh1.Play();
    }
}
