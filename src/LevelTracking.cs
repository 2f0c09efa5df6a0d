/*
 * On the rules' GameOver event, sends the player's score to the analytics manager, under an event
 * named after the active scene with ":score" appended.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelTracking : MonoBehaviour
{
	[SerializeField] private GameRules _rules;

	void OnValidate()
	{
		if(_rules==null)
			_rules=FindObjectOfType<GameRules>();
	}

	void Start ()
	{
		_rules.GameOver+=OnGameOver;
	}

	void OnDestroy()
	{
		_rules.GameOver-=OnGameOver;
	}

	private void OnGameOver()
	{
		float score=_rules.playerController.GetPlayer().scoreItem.GetScore();
		ManagerInstance<AnalyticsManager>.script.TrackEvent(SceneManager.GetActiveScene().name+":score",score);

	}
}
