/*
 * Base game flow that drives the UI state machine. Start moves to BEFORE_IN_GAME. Subclasses call
 * DispatchStartGame to enter IN_GAME and raise StartGame, and DispatchGameOver moves to END_GAME
 * and raises GameOver. Restart reloads the active scene, which brings a fresh instance with the
 * game-over flag cleared.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameRules : MonoBehaviour {
    private bool _isGameOver;

    public System.Action GameOver = () => { };
    public System.Action StartGame = () => { };

    public PlayerController playerController;
    public LevelRandomizer levelRandomizer;

    [SerializeField]
    private GameData _gameData;

    protected virtual void OnValidate() {
        // Editor-time wiring only: empty references are filled with the first matching object in
        // the scene.
        if (playerController == null) {
            playerController = FindObjectOfType<PlayerController>();
        }
        if (levelRandomizer == null) {
            levelRandomizer = FindObjectOfType<LevelRandomizer>();
        }
    }

    protected virtual void Start() {
        StaticInstance<StateController>.script.ChangeState(StateController.UIState.BEFORE_IN_GAME);
        if(_gameData!=null) {
            // Counts one session each time a scene with these rules starts: the setter stores value + 1.
            _gameData.SessionId = _gameData.SessionId;
        }
    }

    protected virtual void OnDestroy() {
    }

    protected void DispatchStartGame() {
        StaticInstance<StateController>.script.ChangeState(StateController.UIState.IN_GAME);
        StartGame();
    }

    protected virtual void DispatchGameOver() {
        // Keeps several triggers, such as death and a failed criterion in the same frame, from
        // dispatching game over twice.
        if (_isGameOver) {
            return;
        }
        _isGameOver = true;
        StaticInstance<StateController>.script.ChangeState(StateController.UIState.END_GAME);
        GameOver();
    }

    public bool IsGameOver() {
        return _isGameOver;
    }

    public void Restart() {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
