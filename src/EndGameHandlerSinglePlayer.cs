/*
 * On game over, if the single-player rules say to celebrate, plays the player's celebrate
 * animation and then calls the OnCelebrate hook for subclasses.
 */
using UnityEngine;

public class EndGameHandlerSinglePlayer : EndGameHandler
{
	protected override void OnGameOver()
	{
        base.OnGameOver();
        RulesSinglePlayer rule = rules as RulesSinglePlayer;
	    if(rule.ShouldCelebrate())
	    {
            playerController.GetPlayer().GetComponent<PlayerAnimation>().Celebrate();
	        OnCelebrate();
	    }
	}

    protected virtual void OnCelebrate()
    {

    }

}
