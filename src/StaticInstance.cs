using UnityEngine;

/// <summary>
/// Scene singleton: script is the current scene's instance of T, or null when there is none.
/// </summary>
public class StaticInstance<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T _script;

    public static T script
    {
        get
        {
            // Looked up again once the cached one is destroyed, so it never outlives its scene.
            if (_script == null)
                _script = FindObjectOfType<T>();
            return _script;
        }
    }
}
