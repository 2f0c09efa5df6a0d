using UnityEngine;

/// <summary>
/// Splash where something enters the water. ratio (0..1, set right after Instantiate) sizes it.
/// </summary>
public class EnterWaterEffect : MonoBehaviour {
    public float ratio = 1f;

    private void Start() {
        // A faster entry makes a bigger splash: ratio 0.5 shows it at half size.
        transform.localScale = Vector3.one * ratio;

        foreach(ParticleSystem particles in GetComponentsInChildren<ParticleSystem>()) {
            particles.Play();
        }
        Animation animation = GetComponent<Animation>();
        if(animation != null) {
            animation.Play();
        }
    }
}
