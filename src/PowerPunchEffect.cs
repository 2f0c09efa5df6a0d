using UnityEngine;

/// <summary>
/// Power punch flash on the player: On plays its particles and its animation, when it has them.
/// </summary>
public class PowerPunchEffect : MonoBehaviour {
    public void On() {
        foreach(ParticleSystem particles in GetComponentsInChildren<ParticleSystem>()) {
            particles.Play();
        }
        Animation animation = GetComponent<Animation>();
        if(animation != null) {
            // Stopped first so a quick second punch plays the clip again from its start.
            animation.Stop();
            animation.Play();
        }
    }
}
