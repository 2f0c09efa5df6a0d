using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Something RecordManager records each fixed step while recording and plays back on replay.
/// </summary>
public abstract class Recordable : Pauseable
{
    /// <summary>
    /// Every started Recordable, until destroyed.
    /// </summary>
    internal static readonly List<Recordable> all = new List<Recordable>();

    private List<float> _times = new List<float>();
    private List<RecordableData> _frames = new List<RecordableData>();
    private Stack<RecordableData> _pool = new Stack<RecordableData>();

    protected override void Start()
    {
        base.Start();
        all.Add(this);
    }

    protected override void OnDestroy()
    {
        all.Remove(this);
        base.OnDestroy();
    }

    /// <summary>
    /// A new, empty frame data instance of this Recordable's own kind.
    /// </summary>
    protected abstract RecordableData GetRecordableData();

    /// <summary>
    /// The current state as a frame (taken from GetFrameDataFromPool).
    /// </summary>
    public abstract RecordableData RecordFrame();

    /// <summary>
    /// Sets the state between two recorded frames: interpolation 0 is frame1, 1 is frame2.
    /// </summary>
    protected abstract void RestoreFrame(RecordableData frame1, RecordableData frame2, float interpolation);

    /// <summary>
    /// A frame instance to fill: one freed by a flush when there is one, else a new one.
    /// </summary>
    protected RecordableData GetFrameDataFromPool()
    {
        if (_pool.Count > 0)
            return _pool.Pop();
        return GetRecordableData();
    }

    internal void Record(float time)
    {
        _times.Add(time);
        _frames.Add(RecordFrame());
    }

    /// <summary>
    /// Drops the recorded frames, keeping their instances for reuse.
    /// </summary>
    internal void Flush()
    {
        foreach (var frame in _frames)
        {
            _pool.Push(frame);
        }
        _frames.Clear();
        _times.Clear();
    }

    /// <summary>
    /// Restores the state at time, between the frames recorded around it; before the first or
    /// after the last frame, that frame holds.
    /// </summary>
    internal void Restore(float time)
    {
        int count = _times.Count;
        if (count == 0)
            return;

        int index = _times.BinarySearch(time);
        if (index < 0)
            index = ~index - 1;
        if (index < 0)
            index = 0;
        int next = index + 1 < count ? index + 1 : index;

        float span = _times[next] - _times[index];
        float interpolation = span > 0f ? Mathf.Clamp01((time - _times[index]) / span) : 0f;
        RestoreFrame(_frames[index], _frames[next], interpolation);
    }
}
