/*
 * Base for reactions to game over. It subscribes OnGameOver to the rules' GameOver event in Start
 * and removes it in OnDestroy, and subclasses override OnGameOver.
 */
using UnityEngine;

public class EndGameHandler : MonoBehaviour
{
    [SerializeField] protected GameRules rules;
	[SerializeField] protected PlayerController playerController;
	/// <summary>
	/// In the editor, fills unset references with the first matching object in the scene.
	/// </summary>
	protected virtual void OnValidate()
	{
		if(rules == null)
		{
			rules = FindObjectOfType<GameRules>();
		}

		if(playerController == null)
		{
			playerController = FindObjectOfType<PlayerController>();
		}
	}
    
	protected virtual void Start ()
	{
        rules.GameOver += OnGameOver;
	}
	
	protected virtual void OnDestroy ()
	{
        rules.GameOver -= OnGameOver;
	}
	
	protected virtual void OnGameOver()
	{

	}
}
