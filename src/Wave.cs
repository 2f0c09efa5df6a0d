/*
 * Sways the object side to side around its starting local position, 0.5 units each way along x.
 * One period is about 1.57 seconds of pause-aware time.
 */
using UnityEngine;

public class Wave : Pauseable
{
    private Vector2 _startPosition;

    protected override void Start() {
        base.Start();
        _startPosition = transform.localPosition;
    }

    protected override void UpdateWithPause() {
        base.UpdateWithPause();
        transform.localPosition = _startPosition+new Vector2(Mathf.Sin(totalTime*4f)*0.5f,0f);
    }
}
