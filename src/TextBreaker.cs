/*
 * Animates text letter by letter. Each child of _letters pops in with scale, rotation and fade,
 * stays for a while, and then shrinks out, with the starts staggered across _delayTime. The object
 * hides itself at Start unless playOnAwake is set, and it raises Done through AnimationDone once
 * the whole sequence's time has passed.
 */
using UnityEngine;
using DG.Tweening;

public class TextBreaker : Breaker
{
    public bool playOnAwake;

    [SerializeField]
    private Transform _letters;

    [SerializeField]
    private float _delayTime = 0.5f;

    [SerializeField]
    private float _stayTime = 1f;


    [SerializeField]
    private float _animSpeed = 0.4f;



    protected override void Start()
    {
        base.Start();
        
        // Hidden by default. PlayAnimation reactivates the object, so the text can be triggered
        // later.
        gameObject.SetActive(false);

        if (playOnAwake)
        {
            PlayAnimation();
        }
    }

    public void PlayAnimation()
    {
        gameObject.SetActive(true);
        int childCount = _letters.childCount;

        float angle = 60;
        // Spreads the letter starts over _delayTime. With 5 letters and 0.5 s, letter i starts at
        // 0.1 × i s.
        float delayPerBlock = _delayTime / childCount;

        for (int i = 0; i < childCount; i++)
        {
            Transform block = _letters.GetChild(i);
            
            SpriteRenderer sprite = block.GetComponent<SpriteRenderer>();

            block.localScale = Vector3.zero;
            // Each letter starts rotated 60 degrees further on z and tweens back to its original
            // rotation.
            Vector3 oldRot = block.localRotation.eulerAngles;
            block.localRotation = Quaternion.Euler(oldRot + new Vector3(0, 0, angle));

            // A zero-length fade makes the sprite transparent before its staggered fade-in.
            sprite.DOFade(0, 0);
            block.DOScale(Vector2.one, _animSpeed).SetEase(Ease.OutBack).SetDelay(delayPerBlock * i);
            block.DOLocalRotate(oldRot, _animSpeed).SetEase(Ease.OutBack).SetDelay(delayPerBlock * i);
            sprite.DOFade(1, _animSpeed).SetEase(Ease.OutBack).SetDelay(delayPerBlock * i);

            // The shrink-out starts _stayTime after the letter's own start. If _stayTime is
            // shorter than _animSpeed, it overlaps the pop-in.
            block.DOScale(Vector2.zero, _animSpeed).SetEase(Ease.InBack).SetDelay(delayPerBlock * i + _stayTime);
        }
       
        // The total covers the full stagger, the stay and one animation. With the defaults that is
        // 0.4 + 0.5 + 1 = 1.9 s, which is at or just after the point where the last letter
        // vanishes.
        Invoke("AnimationDone", _animSpeed + _delayTime + _stayTime);
    }
}
