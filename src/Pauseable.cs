using UnityEngine;

/// <summary>
/// Base for behaviours that stand still while PauseManager pauses: the *WithPause hooks run only
/// while not paused, and deltaTime and totalTime count only unpaused time.
/// </summary>
public class Pauseable : MonoBehaviour
{
    /// <summary>
    /// Seconds since the last frame, 0 while paused. Inside FixedUpdateWithPause it is the fixed
    /// step, as Time.deltaTime is there.
    /// </summary>
    protected float deltaTime
    {
        get { return PauseManager.IsPaused() ? 0f : Time.deltaTime; }
    }

    /// <summary>
    /// Unpaused seconds since this object's first frame.
    /// </summary>
    protected float totalTime { get; private set; }

    protected virtual void Start()
    {
    }

    protected virtual void OnDestroy()
    {
    }

    protected virtual void Update()
    {
        if (PauseManager.IsPaused())
            return;

        totalTime += Time.deltaTime;
        UpdateWithPause();
    }

    protected virtual void FixedUpdate()
    {
        if (PauseManager.IsPaused())
            return;

        FixedUpdateWithPause();
    }

    protected virtual void LateUpdate()
    {
        if (PauseManager.IsPaused())
            return;

        LateUpdateWithPause();
    }

    /// <summary>
    /// Runs each frame while not paused.
    /// </summary>
    protected virtual void UpdateWithPause()
    {
    }

    /// <summary>
    /// Runs each fixed step while not paused.
    /// </summary>
    protected virtual void FixedUpdateWithPause()
    {
    }

    /// <summary>
    /// Runs each frame after the updates while not paused.
    /// </summary>
    protected virtual void LateUpdateWithPause()
    {
    }
}
