/// <summary>
/// A switch whose state index is the QualityManager level. The level is read whenever the button is
/// enabled and written on each change.
/// </summary>
public class ButtonQuality : ButtonSwitch {
	
    protected override void OnStateChanged(int stateIndex)
    {
        base.OnStateChanged(stateIndex);

		QualityManager.script.Level = stateIndex;
    }

    protected override int GetStartState()
    {
        return QualityManager.script.Level;
    }
}
