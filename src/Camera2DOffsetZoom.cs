using UnityEngine;

/// <summary>
/// Camera2D plugin: the camera's orthographic size is its starting size plus offset.
/// </summary>
public class Camera2DOffsetZoom : MonoBehaviour
{
    public float offset;

    [SerializeField]
    private Camera _camera;
    private float _baseSize;

    private void Awake()
    {
        if (_camera == null)
            _camera = GetComponentInParent<Camera>();
        if (_camera == null)
            _camera = GetComponentInChildren<Camera>();
        if (_camera != null)
            _baseSize = _camera.orthographicSize;
    }

    private void LateUpdate()
    {
        if (_camera != null)
            _camera.orthographicSize = _baseSize + offset;
    }
}
