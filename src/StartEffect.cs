using UnityEngine;

/// <summary>
/// Base for effects that run when the scene's game rules start the game.
/// </summary>
public class StartEffect : MonoBehaviour
{
    [SerializeField]
    private GameRules _rules;

    protected virtual void OnValidate()
    {
        // Editor fallback, as elsewhere. Awake needs _rules set, or it throws.
        if (_rules == null)
            _rules = FindObjectOfType<GameRules>();
    }

    // Subscribed in Awake so a game started in any Start is not missed.
    private void Awake()
    {
        _rules.StartGame += OnStartGame;
    }

    private void OnDestroy()
    {
        if (_rules != null)
            _rules.StartGame -= OnStartGame;
    }

    protected virtual void OnStartGame()
    {
    }
}
