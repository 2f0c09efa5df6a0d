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
            // Looked up again once the cached one is destroyed. A destroyed one is kept (it compares
            // equal to null) until another is found, so handlers unhooking while its scene unloads
            // still reach it.
            if (_script == null)
            {
                T found = FindObjectOfType<T>();
                if (found != null)
                    _script = found;
            }
            return _script;
        }
    }
}
