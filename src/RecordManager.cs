using UnityEngine;

/// <summary>
/// Records every Recordable each fixed step while recording, and Replay plays the frames back in
/// time.
/// </summary>
public class RecordManager : StaticInstance<RecordManager>
{
    private bool _isRecording;
    private bool _isReplaying;
    /// <summary>
    /// Length of the recording so far, counted from the last flush.
    /// </summary>
    private float _recordedTime;
    private float _replayTime;

    public void StartRecording()
    {
        FlushRecording();
        _isReplaying = false;
        _isRecording = true;
    }

    /// <summary>
    /// Drops the frames recorded so far; recording goes on from here.
    /// </summary>
    public void FlushRecording()
    {
        foreach (var recordable in Recordable.all)
        {
            recordable.Flush();
        }
        _recordedTime = 0f;
    }

    public void StopRecording()
    {
        _isRecording = false;
    }

    /// <summary>
    /// Plays the recording from its start; playback ends after the last recorded frame.
    /// </summary>
    public void Replay()
    {
        _isRecording = false;
        _isReplaying = true;
        _replayTime = 0f;
    }

    private void FixedUpdate()
    {
        if (_isRecording == false)
            return;

        Recordable.all.RemoveAll(item => item == null);
        foreach (var recordable in Recordable.all)
        {
            recordable.Record(_recordedTime);
        }
        _recordedTime += Time.fixedDeltaTime;
    }

    private void Update()
    {
        if (_isReplaying == false)
            return;

        _replayTime += Time.deltaTime;
        Recordable.all.RemoveAll(item => item == null);
        foreach (var recordable in Recordable.all)
        {
            recordable.Restore(_replayTime);
        }

        if (_replayTime >= _recordedTime)
            _isReplaying = false;
    }
}
