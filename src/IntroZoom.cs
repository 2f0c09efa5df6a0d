/*
 * While the UI state matches showWhen, adds _zoomOffset to the camera's offset-zoom plugin and
 * subtracts it again on hide. The base calls Show and Hide only on visibility changes, so each add
 * and subtract stay paired.
 */
using UnityEngine;

public class IntroZoom : StateControllerConnection
{
	[SerializeField] private Camera2D _camera;
	[SerializeField] private float _zoomOffset;
	private void OnValidate()
	{
		if(_camera == null)
		{
			_camera = FindObjectOfType<Camera2D>();
		}
	}

	protected override void Start ()
	{
		base.Start();
	}

	protected override void Show()
	{
		base.Show();
		_camera.GetPlugin<Camera2DOffsetZoom>().offset += _zoomOffset;
	}

	protected override void Hide()
	{
		base.Hide();
		_camera.GetPlugin<Camera2DOffsetZoom>().offset -= _zoomOffset;
	}
}
