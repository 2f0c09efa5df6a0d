/*
 * Notification for one Stat. Show resets the multiplier to 1 and fills in the message, icon and
 * text colour from the stat before showing. Setting Multiplier rewrites the message with the
 * scaled amount and resizes the notification to fit the text.
 */
using UnityEngine;
using DG.Tweening;

public class NotificationStat : Notification {
	
	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	[SerializeField]
	protected Stat stat;
	
	private float _multiplier = 1f;
	
	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------
	
	
	
	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------
	protected override void Start() {
		// Set before base.Start runs, so the base start-up already sees it as false.
		autoShow = false;
		base.Start();
	}
	
	
	public Stat GetStat() {
		return stat;
	}
	
	
	protected float Multiplier {
		get { return _multiplier;}
		set {
			_multiplier = value;
			SetMessage(stat.text + "   +" + stat.GetAmountWellFormatted(_multiplier));
			UpdateToTextSize();
		}
	}
	
	public override void Show() {
		_multiplier = 1f;
		// Written directly rather than through Multiplier, so no text-size update runs here.
		SetMessage(stat.text + "   +" + stat.GetAmountWellFormatted(_multiplier));
		SetIcon(stat.icon);
		SetTextColor(stat.color);
		base.Show();
	}
}
