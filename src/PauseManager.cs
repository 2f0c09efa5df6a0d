/// <summary>
/// Freezes every Pauseable between Pause and Resume. Scaled time keeps running, so coroutines
/// waiting on WaitForSeconds still resume.
/// </summary>
public class PauseManager : StaticInstance<PauseManager>
{
    /// <summary>
    /// The manager that paused; a destroyed one no longer counts, so a pause never outlives its scene.
    /// </summary>
    private static PauseManager _pausedBy;

    public static bool IsPaused()
    {
        return _pausedBy != null;
    }

    public void Pause()
    {
        _pausedBy = this;
    }

    public void Resume()
    {
        if (_pausedBy == this)
            _pausedBy = null;
    }
}
