using UnityEngine;

/// <summary>
/// Lock shown over a reward: Lock and Unlock play the "Lock" / "Unlock" clip when it has an
/// Animation, and show or hide the lock object when one is set.
/// </summary>
public class LockedEffect : MonoBehaviour {
    [SerializeField]
    private Animation _animation;

    [SerializeField]
    private GameObject _lock;

    private void OnValidate() {
        if(_animation == null) {
            _animation = GetComponent<Animation>();
        }
    }

    public void Lock() {
        if(_lock != null) {
            _lock.SetActive(true);
        }
        if(_animation != null) {
            _animation.Play("Lock", PlayMode.StopAll);
        }
    }

    public void Unlock() {
        if(_lock != null) {
            _lock.SetActive(false);
        }
        if(_animation != null) {
            _animation.Play("Unlock", PlayMode.StopAll);
        }
    }
}
