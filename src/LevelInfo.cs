using System;

/// <summary>
/// The scene a loader or intro points at.
/// </summary>
[Serializable]
public class LevelInfo
{
    /// <summary>
    /// Scene name, as passed to SceneManager.LoadScene.
    /// </summary>
    public string name;
}
