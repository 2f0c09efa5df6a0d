/*
 * Steps a button through the child state objects on each click, marks the current one active and
 * slides an arrow under it. Subclasses supply the start state through GetStartState and react in
 * OnStateChanged. OnEnable resets every state to inactive and reapplies the current one.
 */
using UnityEngine;
using DG.Tweening;

public class ButtonSwitch : UIButton
{
    [SerializeField]
    private ButtonSwitchState[] _states;

    [SerializeField]
    private Transform _arrow;

    private int _activeId = 0;

    private ButtonSwitchState _oldActive;

    /// <summary>
    /// Refills the state list from the children, so their hierarchy order defines the state
    /// indices.
    /// </summary>
    void OnValidate()
    {
        _states = GetComponentsInChildren<ButtonSwitchState>();
    }

    void OnDisable()
    {
        foreach (var item in _states)
        {
            item.MakeInactive();
        }
    }

    void OnEnable()
    {
        foreach (var item in _states)
        {
            item.MakeInactive();
        }

        int activeStart = GetStartState();

        // A start state of -1 means no preference, so the previous _activeId (initially 0) is
        // kept.
        if (activeStart != -1)
            _activeId = activeStart;

        SetState();
    }

    protected virtual int GetStartState()
    {
        return -1;
    }

    protected override void ClickAction()
    {
        // Wraps around: with three states, clicks go 0, 1, 2, 0.
        _activeId++;

        int cnt = _states.Length;

        if (_activeId > cnt - 1)
        {
            _activeId = 0;
        }

        SetState();
    }

    void SetState()
    {
        if (_oldActive != null)
            _oldActive.MakeInactive();

        _oldActive = _states[_activeId];

        _oldActive.MakeActive();

        // Kills any running arrow tween so quick clicks don't stack moves. The arrow then eases to
        // the new state's local x over 0.4 s.
        _arrow.DOKill();
        _arrow.DOLocalMoveX(_oldActive.transform.localPosition.x, 0.4f).SetEase(Ease.OutExpo);

        // This also runs from OnEnable, so subclasses reapply their start value every time the
        // button is enabled.
        OnStateChanged(_activeId);
    }

    virtual protected void OnStateChanged(int stateIndex)
    {

    }
}
