/*
 * Runs a four-corner character pick screen. Pressing items adds them to an active list. While at
 * least two are held, a progress bar fills over one second, and dropping below two drains it. When
 * the bar fills, the selector stops listening and sorts the held items. With exactly two, it turns
 * them into left and right halves and fades the dividers, and it retires the unheld items. It then
 * shrinks the bar, raises CountdownDone, and raises SideAnimationDone 0.75 s later.
 * GetCharacterSelectorItems exposes the held items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;


public class CharacterSelector : MonoBehaviour
{
    [SerializeField]
    private Image _progressImage;


    [SerializeField]
    private Image _dividerVertical;


    [SerializeField]
    private Image _dividerHorizontal;


    [SerializeField]
    private Color _dividerColor1;


    [SerializeField]
    private Color _dividerColor2;


    [SerializeField]
    private Color _dividerColorInactive;


    [SerializeField]
    private List<CharacterSelectorItem> _items;

    /// <summary>
    /// The sort order for held items is the left column (upper, then lower) before the right
    /// column.
    /// </summary>
    private List<CharacterSelectorItem> _itemsSidePriority;

    public Action CountdownDone = () => { };
    public Action SideAnimationDone = () => { };
    public Action Used = () => { };
    private List<CharacterSelectorItem> _activeItems = new List<CharacterSelectorItem>();

    void OnValidate()
    {
        _items = GetComponentsInChildren<CharacterSelectorItem>().ToList();
    }

    void Start()
    {

        foreach (var item in _items)
        {
            item.Down += OnDown;
            item.Up += OnUp;
        }

        // Needs at least four items. Their order in _items decides which corner each one covers.
        _items[0].SetCorner(CornerTouch.Type.UpperLeft);
        _items[1].SetCorner(CornerTouch.Type.UpperRight);
        _items[2].SetCorner(CornerTouch.Type.LowerLeft);
        _items[3].SetCorner(CornerTouch.Type.LowerRight);

        _itemsSidePriority = new List<CharacterSelectorItem>()
        {
            _items[0], _items[2], _items[1], _items[3]
        };

        _dividerHorizontal.color = _dividerColor1;
        _dividerVertical.color = _dividerColor1;
    }

    void OnDestroy()
    {
        foreach (var item in _items)
        {
            item.Down -= OnDown;
            item.Up -= OnUp;
        }
    }

    void OnDown(CharacterSelectorItem item)
    {
        // Items raise Down only once per hold, so an item should not be added twice while held.
        _activeItems.Add(item);
        EvaluateCountdown();
        Used();
    }

    void OnUp(CharacterSelectorItem item)
    {
        _activeItems.Remove(item);
        EvaluateCountdown();
    }

    void EvaluateCountdown()
    {
        // Stops any running fill or drain first, so each change in held count restarts cleanly.
        _progressImage.transform.DOKill();
        _progressImage.DOKill();

        // Three or four held items also start the countdown, and every change in the count
        // restarts it from zero.
        if (_activeItems.Count >= 2)
        {
            _progressImage.fillAmount = 0;
            _progressImage.DOFillAmount(1, 1).SetEase(Ease.Linear).OnComplete(OnCountdownDone);
        }
        else
        {
            _progressImage.DOFillAmount(0, 0.3f).SetEase(Ease.OutExpo);
        }
    }

    void OnCountdownDone()
    {
        // Unsubscribing means presses after the countdown no longer change the selection. Use and
        // DontUse also detach each item's own input.
        foreach (var item in _items)
        {
            item.Down -= OnDown;
            item.Up -= OnUp;
        }

        StartCoroutine(HighlightAreas());
        return;
    }

    IEnumerator HighlightAreas()
    {
        // Index 0 becomes the left-most held item. For example, holding LowerRight and UpperLeft
        // gives UpperLeft on the left and LowerRight on the right.
        _activeItems.Sort(SortByArrayIndex);

        // With two held items the screen splits only vertically, so the horizontal divider fades
        // to inactive. With three or four, both dividers take the second color.
        if (_activeItems.Count == 2)
        {
            _activeItems[0].SetCorner(CornerTouch.Type.Left, true);
            _activeItems[1].SetCorner(CornerTouch.Type.Right, true);

            _dividerHorizontal.DOColor(_dividerColorInactive, 1).SetEase(Ease.OutSine);
            _dividerVertical.DOColor(_dividerColor2, 1).SetEase(Ease.OutSine);
        }
        else
        {
            _dividerHorizontal.DOColor(_dividerColor2, 1).SetEase(Ease.OutSine);
            _dividerVertical.DOColor(_dividerColor2, 1).SetEase(Ease.OutSine);
        }

        foreach (var item in _items)
        {
            if (_activeItems.Contains(item))
                item.Use();
            else
                item.DontUse();
        }

        CountdownDone();

        _progressImage.transform.parent.transform.DOKill();

        _progressImage.transform.parent.DOScale(Vector3.zero, 0.4f).SetEase(Ease.InBack);

        yield return new WaitForSeconds(0.75f);

        SideAnimationDone();
    }

    int SortByArrayIndex(CharacterSelectorItem item1, CharacterSelectorItem item2)
    {
        // Compares positions in _itemsSidePriority rather than in _items.
        return _itemsSidePriority.IndexOf(item1).CompareTo(_itemsSidePriority.IndexOf(item2));
    }

    /// <summary>
    /// Returns the live list rather than a copy, so callers see any later changes.
    /// </summary>
    public List<CharacterSelectorItem> GetCharacterSelectorItems()
    {
        return _activeItems;
    }
}
