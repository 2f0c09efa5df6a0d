using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lays level segments one after another, to the right of this object, so that there is always
/// level _distanceAhead units ahead of the player. Segments are picked at random from
/// _segmentPaths; after _segmentsBeforeBoss of them comes the boss segment, once.
/// </summary>
public class LevelRandomizer : MonoBehaviour {
    [SerializeField]
    private LevelCacher _cacher;

    [SerializeField]
    private PlayerController _playerController;

    [Header("Resource paths of the segment prefabs")]
    [SerializeField]
    private List<string> _segmentPaths = new List<string>();

    [SerializeField]
    private string _bossSegmentPath;

    [SerializeField]
    private int _segmentsBeforeBoss = 5;

    [SerializeField]
    private float _distanceAhead = 40f;

    public Action<LevelSegment> SegmentCreated = (a) => { };

    private float _nextX;
    private int _segmentCount;
    private string _nextPath;

    private void OnValidate() {
        if(_cacher == null) {
            _cacher = FindObjectOfType<LevelCacher>();
        }
        if(_playerController == null) {
            _playerController = FindObjectOfType<PlayerController>();
        }
    }

    private void Start() {
        _nextX = transform.position.x;
        _nextPath = PickPath(0);
    }

    /// <summary>
    /// Segments are laid in Update, never in Start, so every listener that subscribes in its Start
    /// hears of the first one.
    /// </summary>
    private void Update() {
        float x = transform.position.x;
        Player player = _playerController != null ? _playerController.GetPlayer() : null;
        if(player != null) {
            x = player.transform.position.x;
        }

        while(_nextX < x + _distanceAhead) {
            if(!LayNextSegment()) {
                return;
            }
        }
    }

    private bool LayNextSegment() {
        string path = _nextPath;
        // Loads at once if the background load has not finished yet.
        _cacher.Cache(path);
        LevelSegment prefab = _cacher.GetSegment(path);
        if(prefab == null || prefab.GetLength() <= 0f) {
            Debug.LogError("No level segment with a length at " + path);
            enabled = false;
            return false;
        }

        LevelSegment segment = Instantiate(prefab);
        segment.transform.position = new Vector3(_nextX, transform.position.y, 0f);
        _nextX += segment.GetLength();
        _segmentCount++;

        // The next segment is chosen now and loaded in the background meanwhile.
        _nextPath = PickPath(_segmentCount);
        _cacher.CacheAsync(_nextPath);

        SegmentCreated(segment);
        return true;
    }

    private string PickPath(int index) {
        if(index == _segmentsBeforeBoss && !string.IsNullOrEmpty(_bossSegmentPath)) {
            return _bossSegmentPath;
        }
        return _segmentPaths[UnityEngine.Random.Range(0, _segmentPaths.Count)];
    }
}
