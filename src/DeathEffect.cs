using UnityEngine;

/// <summary>
/// One-shot effect left where a creature died: plays on Start and removes itself after _lifeTime
/// seconds.
/// </summary>
public class DeathEffect : MonoBehaviour {
    [SerializeField]
    private float _lifeTime = 3f;

    private void Start() {
        foreach(ParticleSystem particles in GetComponentsInChildren<ParticleSystem>()) {
            particles.Play();
        }
        Animation animation = GetComponent<Animation>();
        if(animation != null) {
            animation.Play();
        }
        Invoke("Remove", _lifeTime);
    }

    private void Remove() {
        Destroy(gameObject);
    }
}
