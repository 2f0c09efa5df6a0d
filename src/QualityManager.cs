using UnityEngine;

/// <summary>
/// The quality level, kept in PlayerPrefs and applied to QualitySettings.
/// </summary>
public class QualityManager : ManagerInstance<QualityManager>
{
    private const string LEVEL_KEY = "quality_level";

    private void Awake()
    {
        QualitySettings.SetQualityLevel(Level);
    }

    /// <summary>
    /// Until one is chosen, the level QualitySettings starts with.
    /// </summary>
    public int Level
    {
        get
        {
            return PlayerPrefs.GetInt(LEVEL_KEY, QualitySettings.GetQualityLevel());
        }
        set
        {
            PlayerPrefs.SetInt(LEVEL_KEY, value);
            QualitySettings.SetQualityLevel(value);
        }
    }
}
