using UnityEngine;

/// <summary>
/// Hit flash at a contact point. One instance is reused: each Fire plays it again in color, sized
/// by forceRatio (0..1).
/// </summary>
public class HitEffect : MonoBehaviour {
    public Color color;
    public float forceRatio;

    public void Fire() {
        transform.localScale = Vector3.one * forceRatio;

        foreach(ParticleSystem particles in GetComponentsInChildren<ParticleSystem>()) {
            ParticleSystem.MainModule main = particles.main;
            main.startColor = color;
            particles.Play();
        }
        foreach(SpriteRenderer sprite in GetComponentsInChildren<SpriteRenderer>()) {
            sprite.color = color;
        }
        Animation animation = GetComponent<Animation>();
        if(animation != null) {
            // Stopped first so the reused instance plays the clip again from its start.
            animation.Stop();
            animation.Play();
        }
    }
}
