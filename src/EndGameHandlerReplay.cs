/*
 * Records gameplay from Start and flushes the recording each time the level randomizer creates a
 * segment. On game over it stops recording after 4 seconds, then after 5 seconds switches the UI
 * to the replay state and plays the replay.
 */
using UnityEngine;
using DG.Tweening;

public class EndGameHandlerReplay : EndGameHandler
{
    [SerializeField] private LevelRandomizer _levelRandomizer;
	protected override void OnValidate()
	{
        base.OnValidate();
        if(_levelRandomizer == null)
		{
			_levelRandomizer = FindObjectOfType<LevelRandomizer>();
		}
	}
    
	protected override void Start ()
	{
        base.Start();
        
	    RecordManager.script.StartRecording();
        _levelRandomizer.SegmentCreated += OnCreateSegment;
	}

	protected override void OnDestroy ()
	{
	    base.OnDestroy();
        _levelRandomizer.SegmentCreated -= OnCreateSegment;
	}

	private void OnCreateSegment(LevelSegment segment)
	{
	    RecordManager.script.FlushRecording();
	}
    
	protected override void OnGameOver()
	{
        base.OnGameOver();
	    // Invoke looks up methods by name, so renaming StopRecording or StartReplay breaks these
	    // calls without an error. The one-second gap puts the stop before the replay.
	    Invoke("StopRecording", 4);
	    Invoke("StartReplay", 5);
	}

	private void StopRecording()
	{
	    RecordManager.script.StopRecording();
	}

	private void StartReplay()
	{
	    StateController.script.ChangeState(StateController.UIState.REPLAY);
        RecordManager.script.Replay();
	}
}
