using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 2D camera that moves towards the centre of its targets each LateUpdate, keeping its z. Its
/// plugins (shake, punch rotation, offset zoom) sit on its GameObject or children.
/// </summary>
public class Camera2D : StaticInstance<Camera2D>
{
    /// <summary>
    /// Share of the way to the targets' centre covered per second.
    /// </summary>
    [SerializeField]
    private float _followSpeed = 5f;

    private List<Transform> _targets = new List<Transform>();

    /// <summary>
    /// With exclusive (the default) the camera follows only this target from now on; with false
    /// it is added to the targets already followed.
    /// </summary>
    public void SetTarget(Transform target, bool exclusive = true)
    {
        if (exclusive)
            _targets.Clear();

        if (_targets.Contains(target) == false)
            _targets.Add(target);
    }

    public void FlushTargets()
    {
        _targets.Clear();
    }

    /// <summary>
    /// The plugin of type T on this GameObject or its children, or null when there is none.
    /// </summary>
    public T GetPlugin<T>() where T : Component
    {
        return GetComponentInChildren<T>();
    }

    private void LateUpdate()
    {
        Vector2 sum = Vector2.zero;
        int count = 0;
        // Destroyed targets are dropped.
        for (int i = _targets.Count - 1; i >= 0; i--)
        {
            if (_targets[i] == null)
            {
                _targets.RemoveAt(i);
                continue;
            }
            sum += (Vector2)_targets[i].position;
            count++;
        }

        if (count == 0)
            return;

        Vector2 centre = sum * (1f / count);
        Vector2 pos = Vector2.Lerp(transform.position, centre, _followSpeed * Time.deltaTime);
        transform.position = new Vector3(pos.x, pos.y, transform.position.z);
    }
}
