/*
 * On game over, points the 2D camera at the player with the highest score. If the camera is
 * unassigned, it is looked up in the scene.
 */
using UnityEngine;
using DG.Tweening;

public class EndGameZoomVS : EndGameHandler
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
		_camera.SetTarget(playerController.GetPlayerWithHighestScore().transform);
	}
}
