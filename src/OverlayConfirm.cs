/*
 * Confirmation overlay. Confirmed plays every PurchaseAnimation under it and counts them down as
 * each reports Done; once all have finished it invokes Confirm and closes. Cancelled invokes
 * Cancel and closes at once.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class OverlayConfirm : Overlay {
	
	//----------------------------------------------------------------------------
	// Attributes:
	//----------------------------------------------------------------------------
	[SerializeField]
	private Text _textMessage;
	
	private int _animationsPending;
	/// <summary>
	/// Kept so that OnDestroy can unhook the animations it subscribed to.
	/// </summary>
	private PurchaseAnimation[] _confirmAnimations;

	//----------------------------------------------------------------------------
	// Properties:
	//----------------------------------------------------------------------------
	
	public Action Confirm		= () => {};
	public Action Cancel		= () => {};
	
	
	//----------------------------------------------------------------------------
	// Methods:
	//----------------------------------------------------------------------------

	protected override void Start () {
		base.Start();
	}
	
	
	public override void OnDestroy() {
		base.OnDestroy();

		if(_confirmAnimations != null) {
			foreach(PurchaseAnimation anim in _confirmAnimations) {
				anim.Done -= OnAnimationDone;
			}
		}
	}
	
	
	public void SetMessage(string message) {
		_textMessage.text = message;
	}
	
	
	public void Confirmed() {
		_confirmAnimations = GetComponentsInChildren<PurchaseAnimation>();
		DisableAllButtonInteraction();
		_animationsPending = _confirmAnimations.Length;
		// With no animations no Done will come, so it confirms at once.
		if(_animationsPending == 0) {
			ConfirmAnimationsDone();
		}
		foreach(PurchaseAnimation anim in _confirmAnimations) {
			// Removing before adding keeps a single subscription per animation if Confirmed runs
			// more than once.
			anim.Done -= OnAnimationDone;
			anim.Done += OnAnimationDone;
			anim.Play();
		}
	}
	
	
	private void OnAnimationDone() {
		_animationsPending -- ;
		// Example: with three animations the count goes 3, 2, 1, 0, and the third Done confirms.
		if(_animationsPending <= 0) {
			ConfirmAnimationsDone();
		}
	}
	
	
	public void ConfirmAnimationsDone() {
		// The callback runs before Close.
		Confirm();
		Close();
	}
	
	
	public void Cancelled() {
		Cancel();
		Close();
	}
}
