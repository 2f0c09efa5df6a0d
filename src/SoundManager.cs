using UnityEngine;

/// <summary>
/// Sound is heard only while neither the user's mute (kept in PlayerPrefs) nor TurnOff (around
/// ads) silences it.
/// </summary>
public class SoundManager : ManagerInstance<SoundManager>
{
    private const string MUTED_KEY = "sound_muted";

    private bool _isOff;

    private void Awake()
    {
        Apply();
    }

    public bool GetIsMuted()
    {
        return PlayerPrefs.GetInt(MUTED_KEY, 0) == 1;
    }

    public void SetMuted()
    {
        PlayerPrefs.SetInt(MUTED_KEY, 1);
        Apply();
    }

    public void SetNotMuted()
    {
        PlayerPrefs.SetInt(MUTED_KEY, 0);
        Apply();
    }

    /// <summary>
    /// Silences sound for a while (an ad playing) without touching the user's setting.
    /// </summary>
    public void TurnOff()
    {
        _isOff = true;
        Apply();
    }

    public void TurnOn()
    {
        _isOff = false;
        Apply();
    }

    private void Apply()
    {
        AudioListener.volume = (_isOff || GetIsMuted()) ? 0f : 1f;
    }
}
