/*
 * Base for views of a player's score: it holds one player, keeps a single ScoreUpdate subscription
 * to that player's score item, and calls the overridable UpdateToScore on each update.
 */
using UnityEngine;

public class ScoreUpdater : MonoBehaviour {
	
	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	protected Player player;
	

	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------
	
	
	
	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	protected virtual void OnValidate() {
		
	}
	
	
	protected virtual void Start () {
		if(player != null) {
			// Removing first avoids a double subscription when SetPlayer already ran before Start.
			player.scoreItem.ScoreUpdate -= UpdateToScore;
			player.scoreItem.ScoreUpdate += UpdateToScore;
		}
	}
	
	
	/// <summary>
	/// newPlayer must not be null; the old player is unhooked before the new one is hooked.
	/// </summary>
	public virtual void SetPlayer(Player newPlayer) {
		if(player != null) {
			player.scoreItem.ScoreUpdate -= UpdateToScore;
		}
		
		player = newPlayer;
		player.scoreItem.ScoreUpdate += UpdateToScore;
	}
	
	
	protected virtual void OnDestroy() {
		if(player != null) {
			player.scoreItem.ScoreUpdate -= UpdateToScore;
		}
	}
	
	
	protected virtual void UpdateToScore() {
		
	}
	
	public Player GetPlayer() {
		return player;
	}
}
