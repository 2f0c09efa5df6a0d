/*
 * Shows poison by starting a particle system on apply and stopping it on removal.
 */
using UnityEngine;

public class CreatureEffectParticles : MonoBehaviour, IPoison
{
    [SerializeField]
    private ParticleSystem _particles;

    private void OnValidate()
    {
        if (_particles == null)
            _particles = GetComponent<ParticleSystem>();
    }

    public void ApplyPoison()
    {
        _particles.Play();
    }

    public void RemovePoison()
    {
        _particles.Stop();
    }
}
