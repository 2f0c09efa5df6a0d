/*
 * On game over, points the 2D camera at the player's transform. If the camera is left unset in the
 * editor, it is looked up in the scene.
 */
using UnityEngine;
using DG.Tweening;

public class EndGameZoomSinglePlayer : EndGameHandler
{
    [SerializeField] private Camera2D _camera;
    protected override void OnValidate()
	{
        base.OnValidate();
        if(_camera == null)
		{
			_camera = FindObjectOfType<Camera2D>();
		}
	}

	protected override void OnGameOver()
	{
        base.OnGameOver();
        _camera.SetTarget(playerController.GetPlayer().transform);
    }
}
