using UnityEngine;

/// <summary>
/// A piece of level, loaded as a prefab from Resources. Its origin is its left edge and it runs
/// _length units to the right, where the next segment starts.
/// </summary>
public class LevelSegment : MonoBehaviour {
    [SerializeField]
    private float _length = 20f;

    [SerializeField]
    private bool _isBoss;

    public float GetLength() {
        return _length;
    }

    /// <summary>
    /// True for the segment that holds a boss.
    /// </summary>
    public bool IsBoss() {
        return _isBoss;
    }
}
