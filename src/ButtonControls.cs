/*
 * A switch button that picks the active control type. Its start state is the active controls'
 * index, and each state change selects the control type at that index.
 */
using UnityEngine;

public class ButtonControls : ButtonSwitch {

    [SerializeField]
    private GameSettings _settings;
    
    protected override void OnStateChanged(int stateIndex)
    {
        base.OnStateChanged(stateIndex);

		_settings.mainControls.SetActiveControlType(_settings.mainControls.GetControlTypeByIndex(stateIndex));
    }

    protected override int GetStartState()
    {
        return _settings.mainControls.GetIndexOfActiceControls();
    }
}
