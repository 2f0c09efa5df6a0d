using UnityEngine;

/// <summary>
/// Scene-independent singleton: script makes the manager on first use and keeps it across scenes.
/// </summary>
public class ManagerInstance<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T _script;

    public static T script
    {
        get
        {
            if (_script == null)
            {
                // One already placed in the scene is adopted rather than doubled.
                _script = FindObjectOfType<T>();
                if (_script == null)
                    _script = new GameObject(typeof(T).Name).AddComponent<T>();
                DontDestroyOnLoad(_script.gameObject);
            }
            return _script;
        }
    }

    /// <summary>
    /// True once the manager exists; never makes one, so it is safe in OnDestroy.
    /// </summary>
    public static bool HasInstance()
    {
        return _script != null;
    }
}
