using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Holds the current UI state as a flags enum, records each change in a history list and notifies
/// listeners through OnStateChange. Back drops the newest entry and returns to the one before it
/// without recording it again.
/// </summary>
public class StateController : StaticInstance<StateController>
{
    [Flags]
    public enum UIState
    {
        END_GAME = 1 << 0,
        IN_GAME = 1 << 1,
        MAIN_MENU = 1 << 2,
        LEVEL_SELECTOR = 1 << 3,
        REPLAY = 1 << 4,
        BEFORE_IN_GAME = 1 << 5,
        LOGO = 1 << 6,
        SETTINGS = 1 << 7,
        PURCHASE = 1 << 8,
        BELTS = 1 << 9,
    }

    [SerializeField] private UIState _state;
    /// <summary>
    /// Starts with an empty handler, so invoking it needs no null check.
    /// </summary>
    public Action<UIState> OnStateChange = (a) => { };

    private List<UIState> _stateHistory = new List<UIState>();

    public void ChangeState(UIState state, bool addToHistory = true)
    {
        if(addToHistory)
        {
            _stateHistory.Add(state);
        }
        _state = state;

        OnStateChange(state);
    }

    public UIState GetState()
    {
        return _state;
    }

    public void Back()
    {
        // Requires at least two history entries; with only one, the following index is -1.
        _stateHistory.RemoveAt(_stateHistory.Count - 1);

        UIState nextState = _stateHistory[_stateHistory.Count - 1];
        ChangeState(nextState, false);
    }
    
    public bool CurrentStateMatches(UIState statesEnumFlag)
    {
        // True when every bit of the current state is in the mask. For example, a current state of
        // IN_GAME matches the mask IN_GAME|REPLAY.
        return (statesEnumFlag & GetState()) == GetState();
    }
}
