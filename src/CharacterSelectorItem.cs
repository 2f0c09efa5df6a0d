/*
 * One touch corner of the character picker. It relays CornerTouch presses as Down and Up events,
 * at most once per hold, and gives feedback with a fill, a scale punch and color tweens. SetCorner
 * sizes and places the item as a quarter or a half of the screen, measured in a 1080-high space.
 * After selection, Use slides the character to the corner marker and hands the corner type to the
 * touch control, while DontUse shrinks the item away. Both stop listening to input.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class CharacterSelectorItem : MonoBehaviour
{
    [SerializeField]
    private CornerTouch _controls;
    
    [SerializeField]
    private Image _progressImage;
    
    [SerializeField]
    private Image _fillImage;

    [SerializeField]
    private Image _outline;

    [SerializeField]
    private Image _tapFrame;

    [SerializeField]
    private Transform _punchContainer;

    [SerializeField]
    private RectTransform _animateTo;
    
    [SerializeField]
    private OddmanSkin _skin;

    /// <summary>
    /// Default empty handlers let these events be invoked without subscribers.
    /// </summary>
    public Action<CharacterSelectorItem> Down = (CharacterSelectorItem a) => { };
    public Action<CharacterSelectorItem> Up = (CharacterSelectorItem a) => { };
    
    private CornerTouch.Type _corner;
    
    private Color _startColor;

    private Color _tapFrameColorStart;
    private Color _tapFrameColorEnd;

    /// <summary>
    /// Guards against repeated Down or Up calls from the touch control, so the selector sees
    /// exactly one event per hold.
    /// </summary>
    private bool _isDown;

    void Start()
    {
        _controls.Down += OnDown;
        _controls.Up += OnUp;

        _progressImage.color = _skin.color;

        // The helper lerps toward a transparent copy, so a larger argument means more transparent.
        // With an opaque skin color, 1 gives alpha 0 (the frame is hidden at rest) and 0.8 gives
        // alpha 0.2 while pressed.
        _tapFrameColorStart = _skin.GetColorMixedWithAlpha(1);
        _tapFrameColorEnd = _skin.GetColorMixedWithAlpha(0.8f);

        _tapFrame.color = _tapFrameColorStart;
    }
    
    void OnDestroy()
    {
        _controls.Down -= OnDown;
        _controls.Up -= OnUp;
    }

    public void SetCorner(CornerTouch.Type corner, bool smooth = false)
    {
        _corner = corner;
        RectTransform rectTransform = GetComponent<RectTransform>();

        // Gives the width in a 1080-high reference space. A 1280x720 screen gives 1920, and a
        // 2340x1080 screen gives 2340.
        float screenWidth = (float)Screen.width / Screen.height * 1080f;
        
        float width;
        float height;
        
        // Halves (Left and Right) span the full 1080 height, while quarters are 540 high. Both are
        // half the screen width.
        if (corner == CornerTouch.Type.Left || corner == CornerTouch.Type.Right)
        {
            width = screenWidth / 2f;
            height = 1080;
        }
        else
        {
            width = screenWidth / 2f;
            height = 540;
        }
        
        // For example, UpperLeft on a 1920-wide space has width 960 and height 540. It is anchored
        // at (-480, 270), with the marker at (-420, 210).
        float hWidth = width / 2f;
        float hHeight = height / 2f;
        
        Vector2 anchorPos = Vector2.zero;
        Vector2 animateToPos = Vector2.zero;
        
        if (corner == CornerTouch.Type.UpperLeft)
        {
            anchorPos = new Vector2(- hWidth, + hHeight);
            animateToPos = new Vector2(- hWidth + 60, + hHeight - 60);
        }
        else if(corner == CornerTouch.Type.UpperRight)
        {
            anchorPos = new Vector2(+ hWidth, + hHeight);
            animateToPos = new Vector2(+ hWidth - 60, + hHeight - 60);
        }
        else if(corner == CornerTouch.Type.LowerLeft)
        {
            anchorPos = new Vector2(- hWidth, - hHeight);
            animateToPos = new Vector2(- hWidth + 60, - hHeight + 60);
        }
        else if(corner == CornerTouch.Type.LowerRight)
        {
            anchorPos = new Vector2(+ hWidth, - hHeight);
            animateToPos = new Vector2(+ hWidth - 60, - hHeight + 60);
        }
        else if(corner == CornerTouch.Type.Left)
        {
            // Half-screen items keep the marker 60 units in from the lower outer corner. For
            // example, Left on 1920 wide is anchored at (-480, 0), with the marker at (-420,
            // -480).
            anchorPos = new Vector2(- hWidth, 0);
            animateToPos = new Vector2(- hWidth + 60, - hHeight + 60);
        }
        else if(corner == CornerTouch.Type.Right)
        {
            anchorPos = new Vector2(hWidth, 0);
            animateToPos = new Vector2(hWidth - 60, - hHeight + 60);
        }
        // The immediate layout is used from the selector's Start. The one-second tween is used
        // when held items are turned into halves.
        if (!smooth)
        {
            rectTransform.sizeDelta = new Vector2(width,height);
            rectTransform.anchoredPosition = anchorPos;
        }
        else
        {
            rectTransform.DOSizeDelta(new Vector2(width, height), 1).SetEase(Ease.InOutQuart);
            rectTransform.DOAnchorPos(anchorPos, 1).SetEase(Ease.InOutQuart);
        }

        // The marker moves instantly in both cases, so Use can tween the character container to
        // it.
        _animateTo.anchoredPosition = animateToPos;
    }

    void OnDown()
    {
        // Ignores a second press while held, so Down fires once per hold.
        if (_isDown)
            return;

        _isDown = true;
        Down(this);


        // Kills the tweens on every animated element first, so a quick press after a release
        // doesn't mix the release and press animations.
        _progressImage.DOKill();
        _punchContainer.transform.DOKill();
        _fillImage.DOKill();
        _tapFrame.DOKill();

        _outline.enabled = false;
        
        // Resets the scale before the punch, so each punch starts from 1 rather than from a
        // half-punched size.
        _punchContainer.transform.localScale = Vector3.one;
        _progressImage.fillAmount = 0;
        _progressImage.DOFillAmount(1, 0.75f).SetEase(Ease.OutExpo);
        _punchContainer.transform.DOPunchScale(Vector3.one * 0.2f, 0.3f, 10);

        _fillImage.DOColor(_skin.GetContrastColor(), 0.4f).SetEase(Ease.OutExpo);
        _tapFrame.DOColor(_tapFrameColorEnd, 0.4f).SetEase(Ease.OutExpo);
    }

    void OnUp()
    {
        if (!_isDown)
            return;

        _isDown = false;
        Up(this);

        _progressImage.DOKill();
        _punchContainer.transform.DOKill();
        _fillImage.DOKill();
        _tapFrame.DOKill();
        
        _outline.enabled = true;
        
        // Release feedback: the fill drains, the fill image returns to white, and the tap frame
        // returns to its rest color.
        _progressImage.DOFillAmount(0, 0.5f).SetEase(Ease.OutExpo);
        _fillImage.DOColor(Color.white, 0.2f).SetEase(Ease.OutExpo);
        _tapFrame.DOColor(_tapFrameColorStart, 0.2f).SetEase(Ease.OutExpo);
    }

    public void Use()
    {
        // Detaches input so the item no longer reacts once the selection is made.
        _controls.Down -= OnDown;
        _controls.Up -= OnUp;

        // Slides the character container to the marker over one second. The tap frame then fades
        // back to its rest color after a one-second delay.
        _punchContainer.DOLocalMove(_animateTo.localPosition, 1).SetEase(Ease.InOutQuart);
        _tapFrame.DOColor(_tapFrameColorStart, 1).SetEase(Ease.InOutQuart).SetDelay(1);

        // After the selector's smooth SetCorner this is Left or Right when two items are held.
        // Otherwise it is the original quarter.
        _controls.type = _corner;
    }
    
    public void DontUse()
    {
        _controls.Down -= OnDown;
        _controls.Up -= OnUp;
        
        _punchContainer.transform.DOKill();
        _punchContainer.transform.DOScale(Vector3.zero, 0.4f).SetEase(Ease.InBack);
    }

    public OddmanSkin GetSkin()
    {
        return _skin;
    }

    public CornerTouch GetControls()
    {
        return _controls;
    }
}
