/*
 * Base for power-ups attached to a player. After 5 seconds by Pauseable's deltaTime, it plays its
 * first animation state, whose event calls RemoveEffectDone to destroy the object. Subclasses undo
 * their changes in OnDestroy. Each LateUpdate turns the spinner to the player's control angle.
 */
using UnityEngine;

public class PowerupEffect : Pauseable
{
    [HideInInspector]
    public Player player;
    [SerializeField]
    protected Transform spinner;

    [SerializeField]
    private Animation _animation;
    private bool _isDone;

    private float _activeTime = 5f;

    private void OnValidate()
    {
        if (_animation == null)
            _animation = GetComponent<Animation>();
    }

    protected override void Start()
    {
        base.Start();
    }

    protected override void UpdateWithPause()
    {
        base.UpdateWithPause();
        if (_isDone == false)
        {
            _activeTime -= deltaTime;
            if (_activeTime <= 0f)
            {
                PowerupDone();
            }
        }
    }

    private void PowerupDone()
    {
        _isDone = true;
        _animation.Play(_animation.GetStateAtIndex(0).name, PlayMode.StopAll);
    }

    // Animator event
    public void RemoveEffectDone()
    {
        Destroy(gameObject);
    }

    protected virtual void LateUpdate()
    {
        spinner.transform.rotation = Quaternion.Euler(new Vector3(0, 0, player.movement.controls.GetAngle()));
    }
}
