using UnityEngine;

/// <summary>
/// Plays one of its clips, picked at random, on its AudioSource.
/// </summary>
public class RandomSound : MonoBehaviour
{
    private const float _pitchVariation = 0.1f;

    [SerializeField]
    private AudioSource _source;
    [SerializeField]
    private AudioClip[] _clips;

    /// <summary>
    /// With randomPitch (the default) the pitch varies a little on each play so repeats don't
    /// sound the same; false keeps the clip's own pitch (steps, the tutorial's count). Returns
    /// the AudioSource used, so the caller can adjust it (LegControl sets its volume).
    /// </summary>
    public AudioSource Play(bool randomPitch = true)
    {
        if (_source == null)
            _source = GetComponent<AudioSource>();

        if (_clips != null && _clips.Length > 0)
            _source.clip = _clips[Random.Range(0, _clips.Length)];

        _source.pitch = randomPitch ? Random.Range(1f - _pitchVariation, 1f + _pitchVariation) : 1f;
        _source.Play();
        return _source;
    }
}
