/*
 * Coin notification that, when the Upgrade3xCoins upgrade is in use, animates the shown amount up
 * from the base value to the upgrade's multiplier after showing.
 */
using DG.Tweening;
using UnityEngine;
using Tweening = DG.Tweening;

public class NotificationStatCoins : NotificationStat {
	
	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	[SerializeField]
	protected Upgrade3xCoins upgrade;

	
	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------
	
	
	
	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	protected override void Start () {
		base.Start();
	}
	
	
	public override void Show() {
		base.Show();
		
		// Add multiplier for Upgrade3xCoins:
		if(upgrade.IsInUse()) {
			// Tweens through the Multiplier setter, so every step rewrites the message; with
			// showTime 3 it waits 1 s, then climbs from 1 to upgrade.multiplier over 1 s.
			DOTween.To(() => Multiplier, (x) => Multiplier=x, upgrade.multiplier, showTime*0.33f)
				.SetEase(Ease.OutSine)
				.SetDelay(showTime*0.33f);
		}
	}
	
	private void SetMultiplier(float x) {
		Multiplier = x;
	}
}
