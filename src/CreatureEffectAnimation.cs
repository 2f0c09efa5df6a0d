/*
 * Shows poison by playing the "Apply" or "Remove" animation clip, each stopping whatever else was
 * playing.
 */
using UnityEngine;

public class CreatureEffectAnimation : MonoBehaviour, IPoison
{
    [SerializeField]
    private Animation _animation;

    private void OnValidate()
    {
        if (_animation == null)
            _animation = GetComponent<Animation>();
    }

    public void ApplyPoison()
    {
        _animation.Play("Apply", PlayMode.StopAll);
    }

    public void RemovePoison()
    {
        _animation.Play("Remove", PlayMode.StopAll);
    }
}
