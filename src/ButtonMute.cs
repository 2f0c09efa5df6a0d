/// <summary>
/// A two-state switch that mirrors SoundManager muting. State 1 means muted and state 0 unmuted,
/// and the start state is read back from the manager.
/// </summary>
public class ButtonMute : ButtonSwitch {

    protected override void OnStateChanged(int stateIndex)
    {
        base.OnStateChanged(stateIndex);

        if (stateIndex == 1)
        {
            SoundManager.script.SetMuted();
        }
        else
        {
            SoundManager.script.SetNotMuted();
        }
    }

    protected override int GetStartState()
    {
        return SoundManager.script.GetIsMuted() ? 1 : 0;
    }
}
