using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the scene named by its own LevelInfo. Callers may rewrite that name before Load.
/// </summary>
public class SceneLoader : MonoBehaviour
{
    [SerializeField]
    private LevelInfo _levelInfo = new LevelInfo();

    /// <summary>
    /// The loader's own LevelInfo (not a copy), so a change to its name sticks.
    /// </summary>
    public LevelInfo GetLevelInfo()
    {
        return _levelInfo;
    }

    public void Load()
    {
        SceneManager.LoadScene(_levelInfo.name);
    }
}
